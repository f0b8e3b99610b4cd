/*
 * Holds the fixed data for each camera model, grouped by field-name prefix: description text,
 * width, height and frame-rate limits, pixel size, kernel width, and choice lists of bit modes,
 * memories, resolutions, speed grades, interface speeds and configurations. Camera classes such as
 * S_Series and S_HD copy these values into their own properties in their constructors. Every
 * member is a public static field, neither readonly nor const, so each list is one shared
 * instance: a camera that keeps a list by reference and edits it changes it for every camera using
 * that field. Groups do not all carry the same fields; some have INC_Y, some MIN_FPS, some only
 * MAX_FPS.
 */
using System.Collections.Generic;
using System.Reflection;
using Xamarin.Forms;

namespace NorlaLix.Models
{
    public static class Constants
    {
        // All Series

        public static string INTERNET = "http://www.cameravendor.example";
        public static string EMAIL = "info@cameravendor.example";
        public static string PHONE = "+10000000000";

        public static string FACEBOOK_ID = "YOUR_FACEBOOK_PAGE_ID";
        public static string FACEBOOK_NAME = "cameravendor";
        public static string FACEBOOK_URL = "https://www.facebook.com/cameravendor";

        /// <summary>
        /// A bare file name with no folder part.
        /// </summary>
        public static string ApplicationDataFilename = "ApplicationData.xml";

        /// <summary>
        /// A separate coefficient set; S_Series reads only the LUPA_ values below, so changing
        /// these does not move its limits.
        /// </summary>
        public static float LUPA3K_A = 3.1469e-06f;
        public static float LUPA3K_B = 9.7125e-08f;
        public static float LUPA3K_C = 1.9425e-08f;

        /// <summary>
        /// S_Series treats 1/fps as LUPA_A + (Height + 1) x (LUPA_B + LUPA_C x sensor width) and
        /// solves it for rate, width or height; for a frame 1296 wide and 1024 high the sum is
        /// about 0.0019778, so the rate is 505.
        /// </summary>
        public static float LUPA_A = 5e-06f;
        public static float LUPA_B = 2.14e-07f;
        public static float LUPA_C = 1.32e-09f;

        /// <summary>
        /// Memory choices shared by reference between S_Series and S_HD, which both start on
        /// Last(), the 10.4 entry. Every memory list here is in ascending order, so Last() is
        /// always the largest.
        /// </summary>
        public static List<MemoryItem> HIGHSPEED_MEMORY = new List<MemoryItem>()
        {
            new MemoryItem(1.3f), new MemoryItem(2.6f), new MemoryItem(5.2f), new MemoryItem(10.4f)
        };

        /// <summary>
        /// A single entry, so a first or last pick both give 0.2345.
        /// </summary>
        public static List<MemoryItem> MICRO_G1_MEMORY = new List<MemoryItem>()
        {
            new MemoryItem(0.2345f)
        };

        public static List<MemoryItem> STREAMING_MEMORY = new List<MemoryItem>()
        {
            new MemoryItem(2f), new MemoryItem(4f), new MemoryItem(8f), new MemoryItem(500f), new MemoryItem(1000f)
        };

        public static List<MemoryItem> EVERLUX_MEMORY = new List<MemoryItem>()
        {
            new MemoryItem(4f), new MemoryItem(8f), new MemoryItem(16f), new MemoryItem(32f), new MemoryItem(64f), new MemoryItem(128f)
        };

        public static List<MemoryItem> LUX_MEMORY = new List<MemoryItem>()
        {
            new MemoryItem(2f), new MemoryItem(4f), new MemoryItem(8f), new MemoryItem(16f)
        };

        public static List<MemoryItem> J_PRI_MEMORY = new List<MemoryItem>()
        {
            new MemoryItem(16f), new MemoryItem(32f), new MemoryItem(64f), new MemoryItem(128f)
        };

        public static List<MemoryItem> SERIES4_1_MEMORY = new List<MemoryItem>()
        {
            new MemoryItem(250f), new MemoryItem(500f), new MemoryItem(1000f)
        };

        // Camera images
        public static ImageSource C_SERIES_IMAGE = ImageSource.FromResource("NorlaLix.Images.camera_c.png", typeof(App).GetTypeInfo().Assembly);
        /// <summary>
        /// Each image is built once during static initialization from an embedded resource of the
        /// assembly that holds App; the name string has to match that resource's manifest name
        /// exactly.
        /// </summary>
        public static ImageSource S_SERIES_IMAGE = ImageSource.FromResource("NorlaLix.Images.camera_s.png", typeof(App).GetTypeInfo().Assembly);
        public static ImageSource Q_SERIES_IMAGE = ImageSource.FromResource("NorlaLix.Images.camera_q.png", typeof(App).GetTypeInfo().Assembly);
        public static ImageSource L_PRI_IMAGE = ImageSource.FromResource("NorlaLix.Images.camera_lpri.png", typeof(App).GetTypeInfo().Assembly);
        public static ImageSource L_VIT_IMAGE = ImageSource.FromResource("NorlaLix.Images.camera_lvit.png", typeof(App).GetTypeInfo().Assembly);
        public static ImageSource PROMON_501_IMAGE = ImageSource.FromResource("NorlaLix.Images.camera_501.png", typeof(App).GetTypeInfo().Assembly);
        public static ImageSource PROMON_U750_IMAGE = ImageSource.FromResource("NorlaLix.Images.camera_u750.png", typeof(App).GetTypeInfo().Assembly);
        public static ImageSource MICRO_G1_IMAGE = ImageSource.FromResource("NorlaLix.Images.camera_micro.png", typeof(App).GetTypeInfo().Assembly);
        public static ImageSource L_EM_IMAGE = ImageSource.FromResource("NorlaLix.Images.camera_lem.png", typeof(App).GetTypeInfo().Assembly);
        public static ImageSource H_EM_IMAGE = ImageSource.FromResource("NorlaLix.Images.camera_hem.png", typeof(App).GetTypeInfo().Assembly);
        public static ImageSource PROMON_2000_IMAGE = ImageSource.FromResource("NorlaLix.Images.camera_promon2000.png", typeof(App).GetTypeInfo().Assembly);
        public static ImageSource SERIES4_1_IMAGE = ImageSource.FromResource("NorlaLix.Images.camera_vit4_1.png", typeof(App).GetTypeInfo().Assembly);
        public static ImageSource N_EM_IMAGE = ImageSource.FromResource("NorlaLix.Images.camera_nem.png", typeof(App).GetTypeInfo().Assembly);

        //S-MIZE HD Series

        public static string S_HD_NAME = "S-MIZE HD";
        /// <summary>
        /// Display text only: S_HD reads its real sizes from S_HD_Resolution and its own literal
        /// maxima, not from this string.
        /// </summary>
        public static string S_HD_DESC = "1280 x 720 @ 1145";

        /// <summary>
        /// S_HD uses this instead of S_SERIES_PIXELSIZE (14) while taking other S limits.
        /// </summary>
        public static float S_HD_PIXELSIZE = 11.1f;

        /// <summary>
        /// Ordered from largest virtual area to smallest, with the rate rising at each step: 921600
        /// virtual pixels at 1145 fps down to 262144 at 3267. S_HD starts on the first entry, so
        /// Width 1008, Height 562 and Fps 1145.
        /// </summary>
        public static List<ResolutionItem> S_HD_Resolution = new List<ResolutionItem>()
        {
            //      virtualW, virtualH, width, height, fps
            new ResolutionItem(1280, 720, 1008, 562, 1145),
            new ResolutionItem(900, 700, 720, 546, 1560),
            new ResolutionItem(800, 600, 624, 468, 2038),
            new ResolutionItem(512, 512, 408, 400, 3267)
        };

        //Q-MIZE HD Series

        public static string Q_HD_NAME = "Q-MIZE HD";
        public static string Q_HD_DESC = "1920 x 1080 @ 1178";
        public static ImageSource Q_HD_IMAGE = ImageSource.FromResource("NorlaLix.Images.camera_c.png", typeof(App).GetTypeInfo().Assembly);

        public static float Q_HD_PIXELSIZE = 6.3f;

        /// <summary>
        /// Same column order as S_HD_Resolution; the width and height are smaller than the virtual
        /// ones, 1504 x 837 for the 1920 x 1080 entry.
        /// </summary>
        public static List<ResolutionItem> Q_HD_Resolution = new List<ResolutionItem>()
        {
            new ResolutionItem(1920, 1080, 1504, 837, 1178),
            new ResolutionItem(1024, 1024, 800, 794, 2146),
            new ResolutionItem(1280, 720, 992, 558, 2542),
            new ResolutionItem(853, 480, 672, 372, 5234)
        };

        //S-Series

        public static string S_SERIES_NAME = "S - Series";
        public static string S_SERIES_DESC = "1280 x 1024 @ 500";
        /// <summary>
        /// Shared with S_HD, which copies MIN_X, MIN_Y, MIN_FPS and MAX_FPS from this group but
        /// uses its own 1280 and 720 maxima.
        /// </summary>
        public static int S_SERIES_MIN_X = 2;
        public static int S_SERIES_MAX_X = 1280;
        public static int S_SERIES_MIN_Y = 2;
        public static int S_SERIES_MAX_Y = 1024;
        public static int S_SERIES_MIN_FPS = 10;
        /// <summary>
        /// S_Series caps its formula result at this value: at Width 2 and Height 2 the sensor width
        /// is 24 and the formula gives about 174000 fps, so CalculateMaxFps returns 100000.
        /// </summary>
        public static int S_SERIES_MAX_FPS = 100000;

        public static float S_SERIES_PIXELSIZE = 14f;
        /// <summary>
        /// S_Series and S_HD both hold this same list and start on Last(), the entry built from (2,
        /// 10).
        /// </summary>
        public static List<BitModeItem> S_SERIES_BITMODE = new List<BitModeItem>()
        {
            new BitModeItem(0, 5), new BitModeItem(1, 8), new BitModeItem(2, 10)
        };
        /// <summary>
        /// Width granularity for S_Series: sensor width rounds Width up to a multiple of 24, so
        /// 1280 becomes 1296, and CalculateMaxX rounds its result down to one.
        /// </summary>
        public static int S_SERIES_KERNEL = 24;

        //Q-Series
        public static string Q_SERIES_NAME = "Q - Series";
        public static string Q_SERIES_DESC = "1696 x 1710 @ 500";
        public static int Q_SERIES_MIN_X = 2;            // range: 2 to 1696
        public static int Q_SERIES_MAX_X = 1696;
        public static int Q_SERIES_MIN_Y = 2;            // range: 2 to 1710
        public static int Q_SERIES_MAX_Y = 1710;
        public static int Q_SERIES_MIN_FPS = 10;         // range: 10 to 100000
        public static int Q_SERIES_MAX_FPS = 100000;

        public static float Q_SERIES_PIXELSIZE = 8f;
        /// <summary>
        /// Same kernel of 32 as C_SERIES_KERNEL; unlike the S group, the Q and C groups define no
        /// bit-mode list.
        /// </summary>
        public static int Q_SERIES_KERNEL = 32;

        //C-Series
        public static float C_SERIES_MOD_FAC = 1.2766f;

        public static string C_SERIES_NAME = "C - Series";
        public static string C_SERIES_DESC = "2048 x 2048 @ 570";
        /// <summary>
        /// The C limits reach 2048 on both axes, and its rate cap of 230000 is the highest MAX_FPS
        /// in this class.
        /// </summary>
        public static int C_SERIES_MIN_X = 2;            // range: 2 to 2048
        public static int C_SERIES_MAX_X = 2048;
        public static int C_SERIES_MIN_Y = 2;            // range: 2 to 2048
        public static int C_SERIES_MAX_Y = 2048;
        public static int C_SERIES_MIN_FPS = 10;         // range: 10 to 230000
        public static int C_SERIES_MAX_FPS = 230000;

        public static float C_SERIES_PIXELSIZE = 6.3f;
        public static int C_SERIES_KERNEL = 32;

        //M-PRI
        public static string M_PRI_NAME = "M-PRI";
        public static string M_PRI_DESC = "1280 x 800 @ 4000";
        public static int M_PRI_MIN_X = 64;              // range: 64 to 1280
        public static int M_PRI_MAX_X = 1280;
        public static int M_PRI_MIN_Y = 16;              // range: 16 to 864
        public static int M_PRI_MAX_Y = 864;
        public static int M_PRI_MIN_FPS = 10;
        public static int M_PRI_MAX_FPS = 83864;

        public static float M_PRI_PIXELSIZE = 13.7f;     // values in micrometers

        public static List<BitModeItem> M_PRI_BITMODE = new List<BitModeItem>()
        {
            new BitModeItem(0, 8), new BitModeItem(1, 10)
        };

        public static int M_PRI_KERNEL = 128;

        /// <summary>
        /// Grade names are strings, so a caller that needs the number must parse Name; the Index
        /// values 0 to 3 follow list position.
        /// </summary>
        public static List<SpeedGradeItem> M_PRI_SPEEDGRADES = new List<SpeedGradeItem>()
        {
            new SpeedGradeItem(0, "1000"), new SpeedGradeItem(1, "2000"), new SpeedGradeItem(2, "3000"), new SpeedGradeItem(3, "4000")
        };

        //L-PRI
        public static string L_PRI_NAME = "L-PRI";
        public static string L_PRI_DESC = "1920 x 1080 @ 2800";
        public static int L_PRI_MIN_X = 64;              // range: 64 to 1920
        public static int L_PRI_MAX_X = 1920;
        public static int L_PRI_MIN_Y = 16;              // range: 16 to 1088
        public static int L_PRI_MAX_Y = 1088;
        public static int L_PRI_MIN_FPS = 10;
        public static int L_PRI_MAX_FPS = 75070;

        public static float L_PRI_PIXELSIZE = 10f;      // values in micrometers

        public static List<BitModeItem> L_PRI_BITMODE = new List<BitModeItem>()
        {
            new BitModeItem(0, 8), new BitModeItem(1, 10)
        };

        public static int L_PRI_KERNEL = 64;

        /// <summary>
        /// Five grades indexed 0 to 4 in list order; the 2800 entry matches the rate given in
        /// L_PRI_DESC.
        /// </summary>
        public static List<SpeedGradeItem> L_PRI_SPEEDGRADES = new List<SpeedGradeItem>()
        {
            new SpeedGradeItem(0, "1000"), new SpeedGradeItem(1, "1500"), new SpeedGradeItem(2, "2000"), new SpeedGradeItem(3, "2800"), new SpeedGradeItem(4, "3500")
        };

        //J-PRI
        public static string J_PRI_NAME = "J-PRI";
        public static string J_PRI_DESC = "2560 x 1920 @ 2060";
        public static int J_PRI_MIN_X = 432;             // range: 432 to 2560
        public static int J_PRI_MAX_X = 2560;
        public static int J_PRI_MIN_Y = 64;              // range: 64 to 1920
        public static int J_PRI_MAX_Y = 1920;
        public static int J_PRI_MIN_FPS = 10;
        public static int J_PRI_MAX_FPS = 32000;

        public static float J_PRI_PIXELSIZE = 7.8f;     // values in micrometers

        public static List<BitModeItem> J_PRI_BITMODE = new List<BitModeItem>()
        {
            new BitModeItem(0, 8), new BitModeItem(1, 10)
        };

        /// <summary>
        /// Equal to J_PRI_MIN_X, so the narrowest allowed width is exactly one kernel wide.
        /// </summary>
        public static int J_PRI_KERNEL = 432;

        /// <summary>
        /// Each entry passes a short label as Name and the size and rate text as Description;
        /// through ReverseEnumerableConverter the list shows index 2 first, the full 2560 x 1920
        /// mode.
        /// </summary>
        public static List<ConfigItem> J_PRI_CONFIGS = new List<ConfigItem>()
        {
            new ConfigItem(0, "1" , "1500x1152 @2500fps"), new ConfigItem(1, "2", "2000x1152 @2500fps"), new ConfigItem(2, "3", "2560x1920 @2060fps")
        };

        //M-VIT
        public static string M_VIT_NAME = "M-VIT";
        public static string M_VIT_DESC = "1280 x 800 @ 4000";
        public static int M_VIT_MIN_X = 64;              // range: 64 to 1280
        public static int M_VIT_MAX_X = 1280;
        public static int M_VIT_MIN_Y = 4;              // range: 4 to 864
        public static int M_VIT_MAX_Y = 864;
        public static int M_VIT_MIN_FPS = 10;
        public static int M_VIT_MAX_FPS = 227268;

        public static float M_VIT_PIXELSIZE = 13.7f;    // values in micrometers

        public static List<BitModeItem> M_VIT_BITMODE = new List<BitModeItem>()
        {
            new BitModeItem(0, 8), new BitModeItem(1, 10)
        };

        /// <summary>
        /// Half of M_PRI_KERNEL, although both groups share the same description text and pixel
        /// size.
        /// </summary>
        public static int M_VIT_KERNEL = 64;

        //L-VIT 1000
        public static string L_VIT_1000_NAME = "L-VIT 1000";
        public static string L_VIT_1000_DESC = "1920 x 1080 @ 1000";
        /// <summary>
        /// DESC text and limits differ in this group: L_VIT_1000_DESC says 1920 wide while MAX_X
        /// allows 1952.
        /// </summary>
        public static int L_VIT_1000_MIN_X = 64;              // range: 64 to 1952
        public static int L_VIT_1000_MAX_X = 1952;
        public static int L_VIT_1000_MIN_Y = 2;              // range: 2 to 1080
        public static int L_VIT_1000_MAX_Y = 1080;
        public static int L_VIT_1000_MIN_FPS = 10;
        public static int L_VIT_1000_MAX_FPS = 100000;

        public static float L_VIT_1000_PIXELSIZE = 10f; // values in micrometers

        public static List<BitModeItem> L_VIT_1000_BITMODE = new List<BitModeItem>()
        {
            new BitModeItem(0, 8), new BitModeItem(1, 10)
        };

        public static int L_VIT_1000_KERNEL = 64;

        //L-VIT 2500
        public static string L_VIT_2500_NAME = "L-VIT 2500";
        public static string L_VIT_2500_DESC = "1920 x 1080 @ 2500";
        public static int L_VIT_2500_MIN_X = 64;              // range: 64 to 1920
        public static int L_VIT_2500_MAX_X = 1920;
        public static int L_VIT_2500_MIN_Y = 4;              // range: 4 to 1080
        public static int L_VIT_2500_MAX_Y = 1080;
        public static int L_VIT_2500_MIN_FPS = 10;
        public static int L_VIT_2500_MAX_FPS = 195600;

        public static float L_VIT_2500_PIXELSIZE = 10f; // values in micrometers

        public static List<BitModeItem> L_VIT_2500_BITMODE = new List<BitModeItem>()
        {
            new BitModeItem(0, 8), new BitModeItem(1, 10)
        };

        public static int L_VIT_2500_KERNEL = 64;

        //Micro-G1
        public static string MICRO_G1_NAME = "Micro-G1";
        public static string MICRO_G1_DESC = "1920 x 1080 @ 200";
        public static int MICRO_G1_MIN_X = 64;              // range: 64 to 2592
        public static int MICRO_G1_MAX_X = 2592;
        public static int MICRO_G1_MIN_Y = 16;              // range: 16 to 2048, increments: 2
        public static int MICRO_G1_MAX_Y = 2048;
        /// <summary>
        /// Height step for this group: from 16 the allowed heights go 16, 18, 20 up to 2048. This
        /// group and every PROMON group give an INC_Y and a MAX_FPS but no MIN_FPS field.
        /// </summary>
        public static int MICRO_G1_INC_Y = 2;
        public static int MICRO_G1_MAX_FPS = 7665;

        public static float MICRO_G1_PIXELSIZE = 4.8f;      // values in micrometers

        //Promon 500
        public static string PROMON_500_NAME = "PROMON 500";
        public static string PROMON_500_DESC = "2048 x 1088 @ 85";
        public static int PROMON_500_MIN_X = 544;              // range: 544 to 1312
        public static int PROMON_500_MAX_X = 1312;
        public static int PROMON_500_MIN_Y = 2;             // range: 2 to 1082, increments: 2
        public static int PROMON_500_MAX_Y = 1082;
        public static int PROMON_500_INC_Y = 2;
        public static int PROMON_500_MAX_FPS = 6228;

        public static float PROMON_500_PIXELSIZE = 5.5f;      // values in micrometers

        //Promon 501
        public static string PROMON_501_NAME = "PROMON 501";
        public static string PROMON_501_DESC = "2048 x 1088 @ 85";
        public static int PROMON_501_MIN_X = 32;              // range: 32 to 2048
        public static int PROMON_501_MAX_X = 2048;
        public static int PROMON_501_MIN_Y = 2;              // range: 2 to 1088, increments: 2
        public static int PROMON_501_MAX_Y = 1088;
        public static int PROMON_501_INC_Y = 2;
        public static int PROMON_501_MAX_FPS = 25437;

        public static float PROMON_501_PIXELSIZE = 5.5f;      // values in micrometers

        //Promon 502
        public static string PROMON_502_NAME = "PROMON 502";
        public static string PROMON_502_DESC = "2048 x 1088 @ 170";
        public static int PROMON_502_MIN_X = 648;              // range: 648 to 2040
        public static int PROMON_502_MAX_X = 2040;
        public static int PROMON_502_MIN_Y = 480;             // range: 480 to 1088, increments: 4
        public static int PROMON_502_MAX_Y = 1088;
        /// <summary>
        /// Steps of 4 from 480 land exactly on 1088 after 152 steps, so MAX_Y is itself a valid
        /// height.
        /// </summary>
        public static int PROMON_502_INC_Y = 4;
        public static int PROMON_502_MAX_FPS = 754;

        public static float PROMON_502_PIXELSIZE = 5.5f;      // values in micrometers

        //PROMON U750
        public static string PROMON_U750_NAME = "PROMON U750";
        public static string PROMON_U750_DESC = "1280 x 1024 @ 203";
        public static int PROMON_U750_MIN_X = 16;              // range: 16 to 1280
        public static int PROMON_U750_MAX_X = 1280;
        public static int PROMON_U750_MIN_Y = 2;              // range: 2 to 1024, increments: 2
        public static int PROMON_U750_MAX_Y = 1024;
        public static int PROMON_U750_INC_Y = 2;
        public static int PROMON_U750_MAX_FPS = 5814;

        public static float PROMON_U750_PIXELSIZE = 4.8f;      // values in micrometers

        //PROMON U1000
        public static string PROMON_U1000_NAME = "PROMON U1000";
        public static string PROMON_U1000_DESC = "1900 x 1200 @ 150";
        public static int PROMON_U1000_MIN_X = 32;              // range: 32 to 1984
        public static int PROMON_U1000_MAX_X = 1984;
        public static int PROMON_U1000_MIN_Y = 2;              // range: 2 to 1264, increments: 2
        public static int PROMON_U1000_MAX_Y = 1264;
        public static int PROMON_U1000_INC_Y = 2;
        public static int PROMON_U1000_MAX_FPS = 4651;

        public static float PROMON_U1000_PIXELSIZE = 4.8f;      // values in micrometers

        //PROMON U800
        public static string PROMON_U800_NAME = "PROMON U800";
        public static string PROMON_U800_DESC = "1280 x 1024 @ 210";
        public static int PROMON_U800_MIN_X = 128;              // range: 128 to 1280
        public static int PROMON_U800_MAX_X = 1280;
        public static int PROMON_U800_MIN_Y = 64;              // range: 64 to 1024, increments: 8
        public static int PROMON_U800_MAX_Y = 1024;
        /// <summary>
        /// With steps of 8 from 64, the heights run 64, 72, 80 up to 1024, which is reached after
        /// 120 steps.
        /// </summary>
        public static int PROMON_U800_INC_Y = 8;
        public static int PROMON_U800_MAX_FPS = 4444;

        public static float PROMON_U800_PIXELSIZE = 4.8f;      // values in micrometers

        //PROMON 2000
        public static string PROMON_2000_NAME = "PROMON 2000";
        public static string PROMON_2000_DESC = "1920 x 1080 @ 1000";
        public static int PROMON_2000_MIN_X = 32;              // range: 32 to 1952
        public static int PROMON_2000_MAX_X = 1952;
        public static int PROMON_2000_MIN_Y = 4;              // range: 4 to 1080, increments: 4
        public static int PROMON_2000_MAX_Y = 1080;
        public static int PROMON_2000_INC_Y = 4;
        public static int PROMON_2000_MAX_FPS = 78698;

        public static float PROMON_2000_PIXELSIZE = 10f; // values in micrometers

        /// <summary>
        /// Every other two-entry bit-mode list here ends with (1, 10); this one ends with (1, 12).
        /// </summary>
        public static List<BitModeItem> PROMON_2000_BITMODE = new List<BitModeItem>()
        {
            new BitModeItem(0, 8), new BitModeItem(1, 12)
        };

        /// <summary>
        /// The only InterfaceSpeedItem list in this class; ReverseEnumerableConverter shows it with
        /// the index 1 entry first.
        /// </summary>
        public static List<InterfaceSpeedItem> PROMON_2000_INTERFACESPEED = new List<InterfaceSpeedItem>()
        {
            new InterfaceSpeedItem(0, "1 Gb/s"), new InterfaceSpeedItem(1, "10 Gb/s")
        };

        //SERIES 4.1
        public static string SERIES4_1_NAME = "VIT.4.1";
        public static string SERIES4_1_DESC = "1952 x 1080 @ 1000";
        public static int SERIES4_1_MIN_X = 64;
        public static int SERIES4_1_MAX_X = 1952;
        public static int SERIES4_1_MIN_Y = 2;
        public static int SERIES4_1_MAX_Y = 1080;
        public static int SERIES4_1_MIN_FPS = 10;
        public static int SERIES4_1_MAX_FPS = 100000;

        public static float SERIES4_1_PIXELSIZE = 10f;

        /// <summary>
        /// Three entries like S_SERIES_BITMODE, but running 8, 10, 12 instead of 5, 8, 10.
        /// </summary>
        public static List<BitModeItem> SERIES4_1_BITMODE = new List<BitModeItem>()
        {
            new BitModeItem(0, 8), new BitModeItem(1, 10), new BitModeItem(2, 12)
        };

        public static int SERIES4_1_KERNEL = 64;

        //N-EM

        public static string N_EM_NAME = "N-EM";
        public static string N_EM_DESC = "1920 x 1400 @ 846";
        public static int N_EM_MIN_X = 32;
        public static int N_EM_MAX_X = 1920;
        public static int N_EM_MIN_Y = 4;
        public static int N_EM_MAX_Y = 1400;
        /// <summary>
        /// The only frame-rate floor above 10 in this class; every other MIN_FPS field is 10.
        /// </summary>
        public static int N_EM_MIN_FPS = 300;
        public static int N_EM_MAX_FPS = 100000;
        public static float N_EM_PIXELSIZE = 6.6f;
        public static List<BitModeItem> N_EM_BITMODE = new List<BitModeItem>()
        {
            new BitModeItem(0, 8), new BitModeItem(1, 10)
        };
        public static int N_EM_KERNEL = 32;
    }
}
