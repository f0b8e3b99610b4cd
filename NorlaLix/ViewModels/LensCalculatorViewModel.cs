/*
 * Holds the inputs of a lens calculation tied by one relation: Size = Distance × Pixel ×
 * Camera.PixelSize / 1000 / FocalLength. Each Update method solves that relation for one quantity
 * from the other three, and setting a property alone recalculates nothing. The constructor takes
 * either the grouped camera list, flattened without duplicates, or a single camera, then starts at
 * the camera's largest dimension, focal length 25 and distance 50. Changing Camera clamps Pixel to
 * the new camera's MaxSize.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using NorlaLix.Models;

namespace NorlaLix.ViewModels
{
	public class LensCalculatorViewModel : BaseViewModel
	{
        public ObservableCollection<BaseCamera> CameraList { get; set; }

		/// <summary>
		/// Reads Camera, so it throws while Camera is null.
		/// </summary>
		public int MaxSize
		{
			get
			{
				return Math.Max(Camera.MaxX, Camera.MaxY);
			}
		}

        public bool HasCameraList => CameraList != null;

		#region variables

		/// <summary>
		/// Each setter below raises PropertyChanged only when the value actually changes.
		/// </summary>
		private double m_Angle;
		private BaseCamera m_camera;
		private int m_Pixel;
		private float m_Size;
		private float m_FocalLength;
		private float m_Distance;

		public double Angle
		{
			set
			{
				if (m_Angle != value)
				{
					m_Angle = value;
					OnPropertyChanged("Angle");
				}
			}
			get
			{
				return m_Angle;
			}
		}

		public BaseCamera Camera
		{
			set
			{
				if (m_camera != value)
				{
					m_camera = value;
					OnPropertyChanged("Camera");
					// Keeps Pixel within the new camera: with Pixel 2048 and a 1280 × 1024 camera,
					// Pixel becomes 1280.
					Pixel = Math.Min(MaxSize, Pixel);
					OnPropertyChanged("MaxSize");
				}
			}
			get
			{
				return m_camera;
			}
		}

		public int Pixel
		{
			set
			{
				if (m_Pixel != value)
				{
					m_Pixel = value;
					OnPropertyChanged("Pixel");
				}
			}
			get
			{
				return m_Pixel;
			}
		}

		public float Size
		{
			set
			{
				if (m_Size != value)
				{
					m_Size = value;
					OnPropertyChanged("Size");
				}
			}
			get
			{
				return m_Size;
			}
		}

		public float FocalLength
		{
			set
			{
				if (m_FocalLength != value)
				{
					m_FocalLength = value;
					OnPropertyChanged("FocalLength");
				}
			}
			get
			{
				return m_FocalLength;
			}
		}

		public float Distance
		{
			set
			{
				if (m_Distance != value)
				{
					m_Distance = value;
					OnPropertyChanged("Distance");
				}
			}
			get
			{
				return m_Distance;
			}
		}

		#endregion

		#region constructors
		/// <summary>
		/// When cameraList is null, camera must be non-null, because MaxSize is read below; a
		/// non-null but empty list makes First throw.
		/// </summary>
		public LensCalculatorViewModel(ObservableCollection<GroupedCameraModel> cameraList, BaseCamera camera)
		{
			if (cameraList != null)
			{
                CameraList = new ObservableCollection<BaseCamera>();
                foreach (var group in cameraList)
                {
                    foreach (var cam in group)
                    {
                        // A camera listed in several groups is kept only once.
                        if (!CameraList.Contains(cam))
                        {
							CameraList.Add(cam);
                        }
                    }
                }
				// The first camera flagged IsSelected is preferred; otherwise the first camera is
				// chosen and marked as selected.
				Camera = CameraList.Where(x => x.IsSelected).FirstOrDefault();
                if (Camera == null)
                {
					Camera = CameraList.First();
                    Camera.IsSelected = true;
                }
			}
			else
			{
				Camera = camera;
			}
			// Starts at the full sensor dimension; Size is then derived from these defaults.
			Pixel = this.MaxSize;
			FocalLength = 25;
			Distance = 50;
			UpdateSize();
		}
		#endregion

		#region methods
		public void UpdateSize()
		{
			// Example: Distance 50, Pixel 1000, PixelSize 10, FocalLength 25 gives 50·1000·10 /
			// 1000 / 25 = 20.
			Size = (Distance * Pixel * Camera.PixelSize) / 1000 / FocalLength;
		}

		public void UpdateFocalLength()
		{
			FocalLength = (Distance * Pixel * Camera.PixelSize) / 1000 / Size;
		}

		public void UpdatePixel()
		{
			// The result is truncated to a whole pixel count, so UpdateSize afterwards may not
			// reproduce Size exactly.
			Pixel = (int)(1000 * FocalLength * Size / Distance / Camera.PixelSize);
		}

		public void UpdateDistance()
		{
			// A Pixel of 0 makes the float division give a non-finite distance.
			Distance = 1000 * FocalLength * Size / Pixel / Camera.PixelSize;
		}
		#endregion
	}
}
