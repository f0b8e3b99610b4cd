/*
 * Holds one camera model's capture settings and the limits that follow from them, for data
 * binding. Subclasses fill in the fixed ranges (MinX, MaxY, IncY and so on) and the option lists,
 * and they implement the five abstract Calculate methods. When a setting such as Width, Height,
 * Fps, speed grade, config, memory, bit mode or interface speed changes, its setter calls the
 * matching Calculate methods, stores the new limits and sequence length, and raises
 * PropertyChanged so bound views refresh. InvalidSettings compares the current values with those
 * limits, and SetRatio reshapes Width and Height to an aspect ratio within the fixed ranges.
 */
using System;
using System.Collections.Generic;
using Xamarin.Forms;
using Plugin.DeviceOrientation;
using Plugin.DeviceOrientation.Abstractions;
using System.Linq;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace NorlaLix.Models
{
    public abstract class BaseCamera : INotifyPropertyChanged
    {
        /// <summary>
        /// The Fps, Height, Speedgrade and Config setters store the result of this method in
        /// MaxWidth.
        /// </summary>
        public abstract Int32 CalculateMaxX();

        /// <summary>
        /// The Fps, Width, Speedgrade and Config setters store the result in MaxHeight, and
        /// SetRatio calls it again after each width change to find the current height limit.
        /// </summary>
        public abstract Int32 CalculateMaxY();

        /// <summary>
        /// The Width, Height, Speedgrade, Config, Bitmode and InterfaceSpeed setters store the
        /// result in MaxFramerate.
        /// </summary>
        public abstract Int32 CalculateMaxFps();

        /// <summary>
        /// The results of this method and the next feed SequenceLength and SequenceLengthFrames.
        /// Every setting setter except ActiveRes recomputes them, and ActiveRes does so through
        /// Width and Height.
        /// </summary>
        public abstract float CalculateMaxLength();

        public abstract long CalculateMaxLengthFrames();

        public CameraType CamType
        {
            get;
            protected set;
        }
        public string Name
        {
            get;
            protected set;
        }
        public string Description
        {
            get;
            protected set;
        }
        public ImageSource Image
        {
            get;
            protected set;
        }
        /// <summary>
        /// Fixed bounds set by subclasses, used by SetRatio for clamping. They are separate from
        /// MaxWidth and MaxHeight, which are recomputed from the current settings.
        /// </summary>
        public Int32 MinX
        {
            get;
            protected set;
        }
        public Int32 MaxX
        {
            get;
            protected set;
        }
        public Int32 MinY
        {
            get;
            protected set;
        }
        public Int32 MaxY
        {
            get;
            protected set;
        }
        /// <summary>
        /// Height step. SetRatio uses it as a modulus, so a value of 0 would throw
        /// DivideByZeroException; the constructor sets it to 1.
        /// </summary>
        public Int32 IncY
        {
            get;
            protected set;
        }
        public Int32 MinFps
        {
            get;
            protected set;
        }
        public Int32 MaxFps
        {
            get;
            protected set;
        }
        public Int32 Kernel
        {
            get;
            protected set;
        }
        public float PixelSize
        {
            get;
            protected set;
        }

        /// <summary>
        /// Computed on every read rather than stored, so each setter that changes a value or a
        /// limit raises a notification for it by name. Example: Width 1920 with MaxWidth 1280 gives
        /// true.
        /// </summary>
        public bool InvalidSettings
        {
            get
            {
                return Width > MaxWidth || Height > MaxHeight || Fps > MaxFramerate;
            }
        }

        /// <summary>
        /// This setter and the ones below notify only on a real change, so assigning the same value
        /// again raises nothing.
        /// </summary>
        private bool m_Favorit;
        public bool Favorit { get
            {
                return m_Favorit;
            }
            set
            {
                if (m_Favorit != value)
                {
                    m_Favorit = value;
                    OnPropertyChanged("Favorit");
                }
            } }
        private bool m_isSelected = false;
        public bool IsSelected
        {
            get
            {
                return m_isSelected;
            }
            set
            {
                if (value != m_isSelected)
                {
                    m_isSelected = value;
                    OnPropertyChanged("IsSelected");
                }
            }
        }
        /// <summary>
        /// Limit setters also raise InvalidSettings, because its result depends on them. Assigning
        /// them from the setters below nests these notifications inside the outer change.
        /// </summary>
        private Int32 m_MaxWidth;
        public Int32 MaxWidth
        {
            get
            {
                return m_MaxWidth;
            }
            set
            {
                if (m_MaxWidth != value)
                {
                    m_MaxWidth = value;
                    OnPropertyChanged("MaxWidth");
                    OnPropertyChanged("InvalidSettings");
                }
            }
        }
        private Int32 m_MaxHeight;
        public Int32 MaxHeight
        {
            get
            {
                return m_MaxHeight;
            }
            set
            {
                if (m_MaxHeight != value)
                {
                    m_MaxHeight = value;
                    OnPropertyChanged("MaxHeight");
                    OnPropertyChanged("InvalidSettings");
                }
            }
        }
        private Int32 m_MaxFramerate;
        public Int32 MaxFramerate
        {
            get
            {
                return m_MaxFramerate;
            }
            set
            {
                if (m_MaxFramerate != value)
                {
                    m_MaxFramerate = value;
                    OnPropertyChanged("MaxFramerate");
                    OnPropertyChanged("InvalidSettings");
                }
            }
        }
        private Int32 m_Fps;
        public Int32 Fps
        {
            get
            {
                return m_Fps;
            }
            set
            {
                if (m_Fps != value)
                {
                    // A new frame rate recomputes the width and height limits and the sequence
                    // length. MaxFramerate is only re-announced here, not recomputed, and Fps is
                    // never clamped to it.
                    m_Fps = value;
                    OnPropertyChanged("Fps");
                    MaxWidth = CalculateMaxX();
                    MaxHeight = CalculateMaxY();
                    SequenceLength = CalculateMaxLength();
                    SequenceLengthFrames = CalculateMaxLengthFrames();
                    OnPropertyChanged("MaxFramerate");
                    OnPropertyChanged("InvalidSettings");
                }
            }
        }
        private Int32 m_Width;
        public Int32 Width
        {
            get
            {
                return m_Width;
            }
            set
            {
                if (m_Width != value)
                {
                    // The other two limits are recomputed for the new width; MaxWidth itself is
                    // only re-announced.
                    m_Width = value;
                    OnPropertyChanged("Width");
                    MaxHeight = CalculateMaxY();
                    MaxFramerate = CalculateMaxFps();
                    SequenceLength = CalculateMaxLength();
                    SequenceLengthFrames = CalculateMaxLengthFrames();
                    OnPropertyChanged("MaxWidth");
                    OnPropertyChanged("InvalidSettings");
                }
            }
        }
        private Int32 m_Height;
        public Int32 Height
        {
            get
            {
                return m_Height;
            }
            set
            {
                if (m_Height != value)
                {
                    // Same pattern as Width: MaxWidth and MaxFramerate are recomputed, and
                    // MaxHeight is only re-announced.
                    m_Height = value;
                    OnPropertyChanged("Height");
                    MaxWidth = CalculateMaxX();
                    MaxFramerate = CalculateMaxFps();
                    SequenceLength = CalculateMaxLength();
                    SequenceLengthFrames = CalculateMaxLengthFrames();
                    OnPropertyChanged("MaxHeight");
                    OnPropertyChanged("InvalidSettings");
                }
            }
        }
        private SpeedGradeItem m_Speedgrade;
        public SpeedGradeItem Speedgrade
        {
            get
            {
                return m_Speedgrade;
            }
            set
            {
                // A null value is ignored and the previous grade stays. Width is clamped right
                // after MaxWidth is recomputed, so MaxHeight is computed with the clamped width in
                // place. Example: Width 2000 with a new MaxWidth of 1280 sets Width to 1280 first,
                // which runs the Width setter's own recomputation.
                if (m_Speedgrade != value && value != null)
                {
                    m_Speedgrade = value;
                    OnPropertyChanged("Speedgrade");
                    MaxWidth = CalculateMaxX();
                    if (Width > MaxWidth)
                    {
                        Width = MaxWidth;
                    }
                    MaxHeight = CalculateMaxY();
                    if (Height > MaxHeight)
                    {
                        Height = MaxHeight;
                    }
                    MaxFramerate = CalculateMaxFps();
                    SequenceLength = CalculateMaxLength();
                    SequenceLengthFrames = CalculateMaxLengthFrames();
                    OnPropertyChanged("InvalidSettings");
                }
            }
        }
        private ConfigItem m_Config;
        public ConfigItem Config
        {
            get
            {
                return m_Config;
            }
            set
            {
                // Same sequence as Speedgrade: null is ignored, each limit is recomputed, and
                // Width and then Height are lowered to their new limits.
                if (m_Config != value && value != null)
                {
                    m_Config = value;
                    OnPropertyChanged("Config");
                    MaxWidth = CalculateMaxX();
                    if (Width > MaxWidth)
                    {
                        Width = MaxWidth;
                    }
                    MaxHeight = CalculateMaxY();
                    if (Height > MaxHeight)
                    {
                        Height = MaxHeight;
                    }
                    MaxFramerate = CalculateMaxFps();
                    SequenceLength = CalculateMaxLength();
                    SequenceLengthFrames = CalculateMaxLengthFrames();
                    OnPropertyChanged("InvalidSettings");
                }
            }
        }

        private MemoryItem m_Memory;
        public MemoryItem Memory
        {
            get { return m_Memory; }
            set
            {
                // Memory only affects the sequence length, so only those two values are
                // recomputed. A null value is ignored.
                if (m_Memory != value && value != null)
                {
                    m_Memory = value;
                    OnPropertyChanged("Memory");
                    SequenceLength = CalculateMaxLength();
                    SequenceLengthFrames = CalculateMaxLengthFrames();
                }
            }
        }

        private BitModeItem m_Bitmode;
        public BitModeItem Bitmode
        {
            get { return m_Bitmode; }
            set
            {
                // Recomputes the frame-rate limit and the sequence length, but the current Fps is
                // left as it is. A null value is ignored.
                if(m_Bitmode != value && value != null)
                {
                    m_Bitmode = value;
                    OnPropertyChanged("Bitmode");
                    MaxFramerate = CalculateMaxFps();
                    SequenceLength = CalculateMaxLength();
                    SequenceLengthFrames = CalculateMaxLengthFrames();
                }
            }
        }

        private InterfaceSpeedItem m_InterfaceSpeed;
        public InterfaceSpeedItem InterfaceSpeed
        {
            get { return m_InterfaceSpeed; }
            set {
                // Same effect as Bitmode: MaxFramerate and the sequence values are recomputed, and
                // null is ignored.
                if(m_InterfaceSpeed != value && value != null)
                {
                    m_InterfaceSpeed = value;
                    OnPropertyChanged("InterfaceSpeed");
                    MaxFramerate = CalculateMaxFps();
                    SequenceLength = CalculateMaxLength();
                    SequenceLengthFrames = CalculateMaxLengthFrames();
                }
            }
        }

        private ResolutionItem m_ActiveRes;
        public ResolutionItem ActiveRes
        {
            get { return m_ActiveRes; }
            set
            {
                // Copies the preset's size through the Width and Height setters, so each
                // assignment runs that setter's recomputation. Width goes first, so Height's
                // limits are computed with the new width. Nothing is clamped here, so
                // InvalidSettings can become true.
                if(m_ActiveRes != value && value != null)
                {
                    m_ActiveRes = value;
                    OnPropertyChanged("ActiveRes");
                    Width = m_ActiveRes.Width;
                    Height = m_ActiveRes.Height;
                }
            }
        }

        private float m_SequenceLength;
        public float SequenceLength
        {
            get
            {
                return m_SequenceLength;
            }
            set
            {
                // Exact float comparison. No limit depends on this value, so it only notifies.
                if (m_SequenceLength != value)
                {
                    m_SequenceLength = value;
                    OnPropertyChanged("SequenceLength");
                }
            }
        }

        private long m_SequenceLengthFrames;
        public long SequenceLengthFrames
        {
            get
            {
                return m_SequenceLengthFrames;
            }
            set
            {
                if (m_SequenceLengthFrames != value)
                {
                    m_SequenceLengthFrames = value;
                    OnPropertyChanged("SequenceLengthFrames");
                }
            }
        }

        /// <summary>
        /// Option lists filled by subclasses. Replacing a list raises no notification, and the Has
        /// properties read Count, so a null list makes them throw NullReferenceException.
        /// </summary>
        public List<SpeedGradeItem> Speedgrades { get; set; }
        public List<ConfigItem> Configs { get; set; }
        public List<ResolutionItem> Resolutions { get; set; }
        public List<MemoryItem> Memories { get; set; }
        public List<BitModeItem> Bitmodes { get; set; }
        public List<AspectRatioItem> AspectRatios { get; set; }
        public List<InterfaceSpeedItem> InterfaceSpeeds { get; set; }


        /// <summary>
        /// True only with more than one option, so a single default entry counts as having no
        /// choice to show.
        /// </summary>
        public bool HasSpeedgrade
        {
            get
            {
                return Speedgrades.Count > 1;
            }
        }

        public bool HasConfigs
        {
            get
            {
                return Configs.Count > 1;
            }
        }

        public bool HasMemory
        {
            get
            {
                return Memories.Count > 1;
            }
        }

        public bool HasBitmode
        {
            get
            {
                return Bitmodes.Count > 1;
            }
        }

        public bool HasSize
        {
            get
            {
                return Resolutions.Count > 1;
            }
        }
        /// <summary>
        /// Free width and height entry is offered exactly when Resolutions has zero or one entry.
        /// </summary>
        public bool HasWidthAndHeight
        {
            get
            {
                return !HasSize;
            }
        }

        public bool HasInterfaceSpeed
        {
            get
            {
                return InterfaceSpeeds.Count > 1;
            }
        }

        /// <summary>
        /// Converts the frame capacity for the given width into seconds at the current Fps. An Fps
        /// of 0 returns 1 instead of dividing by zero.
        /// </summary>
        public float CalculateLength(Int32 iXres)
        {
            if(Fps == 0)
            {
                return 1.0f;
            }
            // Example: 1,024 frames at 1000 fps gives 1.024 seconds.
            return (float)CalculateLengthFrames(iXres) / Fps;
        }

        public long CalculateLengthFrames(Int32 iXres)
        {
            // Fallback of 1 when memory or bit mode is missing or either dimension is 0, which
            // also keeps the divisor from being zero.
            if(Memory == null || Bitmode == null || Height == 0 || iXres == 0)
            {
                return 1;
            }
            // Memory.Value is scaled by 1024*1000*1000 bytes and 8 bits per byte. Example: Value 1
            // gives 8.192e9 bits; 1000 x 1000 pixels at 8 bits is 8e6 bits per frame, so
            // 1,024 frames.
            float mem = Memory.Value  * 1024*1000*1000*8;
            float res = (float)iXres * Height * Bitmode.Value;
            // The cast to long truncates, so a partial frame is dropped.
            return (long)(mem / res);
        }

        /// <summary>
        /// Fits Width and Height to ratio (width divided by height, as in AspectRatios). It starts
        /// from the tallest height the widest width allows, lowers it while it reaches the height
        /// limit for the matching width, then clamps and rounds to IncY. Example with MaxX 1280,
        /// MinY 1, MaxY 1024, IncY 1 and 16:9: 1280 / 1.778 gives 720 and a width of 1280; if
        /// CalculateMaxY then returns more than 720, the loop is skipped and Height becomes 720.
        /// </summary>
        public void SetRatio(float ratio)
        {
            int fittingHeight = Math.Max(MinY, Math.Min((int)(MaxX / ratio), MaxY));
            // Rounds up to the next multiple of IncY. Example: 721 with IncY 4 becomes 724.
            if ((fittingHeight % IncY) != 0)
            {
                fittingHeight += IncY - (fittingHeight % IncY);
            }
            int fittingWidth = (int)(fittingHeight * ratio);

            int xMax = Math.Max(MinX, Math.Min(fittingWidth, MaxX));
            // The Width setter recomputes MaxHeight and the other limits for this width before the
            // loop asks CalculateMaxY.
            Width = xMax;

            //solve overflow
            for (int kernelOverflowYMax = CalculateMaxY(); fittingHeight >= kernelOverflowYMax && fittingHeight > MinY && (kernelOverflowYMax > MinY || kernelOverflowYMax == 0); kernelOverflowYMax = CalculateMaxY(), fittingHeight -= IncY)
            {

                // Each pass narrows the width to fit the lowered height. The for header then
                // re-reads CalculateMaxY for that width and drops the height by one IncY step. The
                // loop stops once the height is below the limit or at MinY, or once the limit is a
                // nonzero value at or below MinY.
                fittingWidth = (int)(fittingHeight * ratio);

                xMax = Math.Max(MinX, Math.Min(fittingWidth, MaxX));

                Width = xMax;
            }

            // Whenever the final width is not MaxX, the height goes back up by one IncY step
            // before clamping.
            if (xMax != MaxX)
            {
                fittingHeight += IncY;
            }



            // Clamps to MinY..MaxY, then rounds up to the IncY grid as above.
            int yMax = Math.Max(MinY, Math.Min(fittingHeight, MaxY));
            if ((yMax % IncY) != 0)
            {
                yMax += IncY - (yMax % IncY);
            }

            // The Height setter recomputes MaxWidth, MaxFramerate and the sequence length for the
            // final size.
            Height = yMax;
        }

        /// <summary>
        /// Starts with three aspect ratios, IncY 1, empty speed grade, config and resolution lists,
        /// and one default each of memory, bit mode and interface speed. HasMemory, HasBitmode and
        /// HasInterfaceSpeed stay false until a subclass adds more entries.
        /// </summary>
        public BaseCamera()
        {
            AspectRatios = new List<AspectRatioItem>()
            {
                new AspectRatioItem(){ Name = "1:1", Value = 1.0f },
                new AspectRatioItem(){ Name = "4:3", Value = 4.0f/3.0f },
                new AspectRatioItem(){ Name = "16:9", Value = 16.0f/9.0f }
            };
            IncY = 1;
            Speedgrades = new List<SpeedGradeItem>();
            Configs = new List<ConfigItem>();
            Resolutions = new List<ResolutionItem>();
            Memories = new List<MemoryItem>()
            {
                new MemoryItem(1.0f)
            };
            Bitmodes = new List<BitModeItem>()
            {
                new BitModeItem(0,  8)
            };
            InterfaceSpeeds = new List<InterfaceSpeedItem>()
            {
                new InterfaceSpeedItem(0, "")
            };

            // Backing fields are written directly, so no setter runs. No notifications fire, and
            // no abstract Calculate method is called before the subclass constructor has run.
            // Speedgrade, Config and ActiveRes stay null.
            m_Bitmode = Bitmodes.First();
            m_Memory = Memories.First();
            m_InterfaceSpeed = InterfaceSpeeds.First();
        }
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// CallerMemberName supplies the name when a property calls this with no argument; every
        /// call in this class passes the name explicitly.
        /// </summary>
        protected void OnPropertyChanged([CallerMemberName] string propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
