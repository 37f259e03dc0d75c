/*
 * Holds the state that the window binds to. Each property setter stores its backing field and
 * raises a change notification through RaisePropertyChangedEvent, so bound controls refresh. Two
 * toggles also write their value to the user settings and save them at once, and the opacity
 * toggle derives a text value from its bool. The constructor builds the Robot link, the number
 * lists and the bound collections, blanks every selection text and copies the starting values from
 * the link and the settings. It then calls SetGenerateEnabled(true) and CreateWorker() as its last
 * two steps.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Forms;
using RoboTools.Properties;
using RoboTools.Model;
using Brush = System.Windows.Media.Brush;
using SolidColorBrush = System.Windows.Media.SolidColorBrush;
using Color = System.Windows.Media.Color;
using ColorConverter = System.Windows.Media.ColorConverter;
using static System.Windows.Forms.DialogResult;
using System.Collections.Generic;
using System.Dynamic;
using static System.Windows.MessageBoxResult;
using System.Collections.ObjectModel;
using RoboTools.RobotApi;


namespace RoboTools.ViewModel
{
    public partial class Controller : ObservableObject
    {
        private bool bIsCreation;
        /// <summary>
        /// The setter has no equality check, so every assignment raises a notification, even one
        /// that repeats the current value. LengthUnitsLabel is the exception: it returns early when
        /// the value is unchanged.
        /// </summary>
        public bool IsCreation
        {
            get
            {
                return bIsCreation;
            }
            set
            {
                bIsCreation = value;
                // Using nameof keeps the raised name matched to the property, so a rename cannot
                // leave bindings listening for a stale string.
                RaisePropertyChangedEvent(nameof(IsCreation));
            }
        }
        private bool bIsCorrection;
        /// <summary>
        /// Follows the same pattern as IsCreation: it stores the value and notifies, with no other
        /// side effect.
        /// </summary>
        public bool IsCorrection
        {
            get
            {
                return bIsCorrection;
            }
            set
            {
                bIsCorrection = value;
                RaisePropertyChangedEvent(nameof(IsCorrection));
            }

        }
        private bool bIsConstruction;
        /// <summary>
        /// Like the other mode flags, this one notifies on every assignment and touches no other
        /// state.
        /// </summary>
        public bool IsConstruction
        {
            get
            {
                return bIsConstruction;
            }
            set
            {
                bIsConstruction = value;
                RaisePropertyChangedEvent(nameof(IsConstruction));
            }
        }

        private bool bIsLoads;
        /// <summary>
        /// Uses the same store-then-notify pattern as the flags above.
        /// </summary>
        public bool IsLoads
        {
            get
            {
                return bIsLoads;
            }
            set
            {
                bIsLoads = value;
                RaisePropertyChangedEvent(nameof(IsLoads));
            }
        }
        private bool bIsOpacity;
        public bool IsOpacity
        {
            get
            {
                return bIsOpacity;
            }
            set
            {
                bIsOpacity = value;
                // The two checks together cover both values, so every assignment sets the text.
                // True gives "Normal" and false gives "Unopaque".
                if (value)
                    opacity = "Normal";
                if (!value)
                    opacity = "Unopaque";

                // The backing field opacity is written directly, which bypasses the Opacity
                // setter, so the Opacity notification has to be raised here by hand.
                RaisePropertyChangedEvent(nameof(Opacity));
                RaisePropertyChangedEvent(nameof(IsOpacity));
            }
        }
        private string opacity;
        /// <summary>
        /// Setting this property directly leaves bIsOpacity unchanged. The text and the bool can
        /// therefore differ until IsOpacity is assigned again.
        /// </summary>
        public string Opacity
        {
            get
            {
                return opacity;
            }
            set
            {
                opacity = value;
                RaisePropertyChangedEvent(nameof(Opacity));
            }
        }
        private bool bIsTip;
        public bool IsTip
        {
            get
            {
                return bIsTip;
            }
            set
            {
                bIsTip = value;
                RaisePropertyChangedEvent(nameof(IsTip));
                // The setting is saved on each assignment, so the choice carries over to the next
                // run. At startup the constructor writes bIsTip directly, which avoids a save
                // there.
                Settings.Default.ToolTips = bIsTip;
                Settings.Default.Save();
            }
        }
        private bool bIsOnTop;
        public bool IsOnTop
        {
            get
            {
                return bIsOnTop;
            }
            set
            {
                bIsOnTop = value;
                RaisePropertyChangedEvent(nameof(IsOnTop));
                // Behaves the same as IsTip: each assignment is stored in OnTop and saved
                // immediately.
                Settings.Default.OnTop = bIsOnTop;
                Settings.Default.Save();
            }
        }

        private bool generate;
        /// <summary>
        /// The property name and its field name are swapped compared with the rest of the class:
        /// the public name carries the b prefix. Bindings must use bGenerate.
        /// </summary>
        public bool bGenerate
        {
            get { return generate; }
            set
            {
                generate = value;
                RaisePropertyChangedEvent(nameof(bGenerate));
            }
        }
        private bool cancel;
        /// <summary>
        /// Follows the same naming pattern as bGenerate, with the public property carrying the b
        /// prefix.
        /// </summary>
        public bool bCancel
        {
            get { return cancel; }
            set
            {
                cancel = value;
                RaisePropertyChangedEvent(nameof(bCancel));
            }
        }
        private string statusLeft;
        public string StatusLeft
        {
            get { return statusLeft; }
            set
            {
                statusLeft = value;
                RaisePropertyChangedEvent(nameof(StatusLeft));
            }
        }
        private int percent;
        /// <summary>
        /// No range is enforced here. Any int assigned, including a negative number or a value
        /// above 100, reaches the bindings unchanged.
        /// </summary>
        public int Percent
        {
            get { return percent; }
            set
            {
                percent = value;
                RaisePropertyChangedEvent(nameof(Percent));
            }
        }

        public string LengthUnitsLabel
        {
            // Like DensityUnitsLabel, the text is kept in its own field.
            get { return lengthUnitsLabel; }
            set
            {
                // A repeated value raises no event. For example, assigning the same label twice
                // produces one notification, not two.
                if (lengthUnitsLabel == value)
                    return;
                lengthUnitsLabel = value;
                RaisePropertyChangedEvent(nameof(LengthUnitsLabel));
            }
        }

        private string lengthUnitsLabel;
        private string DDAJBADPKCPFBOJFKPJMAMBBLEHGGDCFGKEF;
        /// <summary>
        /// The worker and its command are internal, so other parts of this partial class can reach
        /// them. The worker is created only by CreateWorker in the constructor.
        /// </summary>
        internal BackgroundWorker worker;
        internal GCommand workerCommand;
        private GViewSettings viewSettings;
        private IntersectionLine intersectionLine;
        /// <summary>
        /// The Robot link; it reaches the host only through its own connect method.
        /// </summary>
        internal RobotLink robotLink;

        /// <summary>
        /// The constructor creates every list in this group empty, so they are never null once a
        /// Controller exists.
        /// </summary>
        internal List<int> nodeNumbers;
        internal List<int> objectNumbers;
        private List<int> barNumbers;
        private List<int> LNEOKEPGIDOKIBMNBMJEEKMFLGJIGFGHBDCK;
        private List<int> EDLFBAFOEAOKEODCJIFGGFKIJKHKBCOCNAGD;
        private List<int> CFFNMBAGGLDDGHAAKHAPLLLHKLLDEKDNFGJN;
        private List<double> BLOPEEOCPHNNLEBODOOFBGFBALEBGEAEJGKB;
        private List<GPanel> EBAAPPLKJLHIJMDGOOFHIFPBOFIIHHDMMLHI;
        /// <summary>
        /// This list and bars_to_update are internal as well, which lets other parts of the partial
        /// class read and fill them.
        /// </summary>
        internal List<int> number_konturow;
        internal List<int> bars_to_update;

        private int firstBarNumber;
        internal double oldAxisPosition;

        private int secondBarNumber;
        internal int dropCapsPanelNumber;
        internal int correctionDecimals;
        /// <summary>
        /// These combo box index fields start at zero by default, because the constructor does not
        /// assign them.
        /// </summary>
        private int _SelectedAxeGridIndex;
        private int _SelectedAxeXIndex;
        private int _SelectedAxeYIndex;
        private int _SelectedAxeZIndex;
        private double _Height;
        private double _DoorHeight;
        private double _Level;
        private double _NewAxe;
        private double _WallDensity;
        private double _Dyl;
        private double BKIOJLHOKAAMIBCFLDHNMDPCDBFGEMHCGKJJ;
        private double EOJMIPGHHOMLIHKKCAPNLFEGDDJFGPFKJFDC;

        private bool _BAxeSelectedElements;
        private bool _BAxeAllElements;
        private string _DensityUnitsLabel;
        private string _HelpText;
        private string _WallWindowsNodes;
        private string _InfoNodes;
        private string _WallDoorsNodes;
        private string _DropCapsNodes;
        private string _SurfNodes;

        private double GPAKMIMBIHMONLIDFKJLKDHDGADLNKDPODEG;
        private double ANJDPIFMKGOECGMDLKANCJEOKOFODMDBCFLI;
        private double IJBNBCLCFCNOCAOMPFLENDOEJPLJHGMLPKMH;
        /// <summary>
        /// The constructor copies the tolerance from the Robot link, so it starts at that value
        /// rather than at zero.
        /// </summary>
        private double _Tolerance;
        private bool _BDeleteNodes;
        private int _VMSelectedTabIndex;
        private int SelectedLoadsComboBoxIndex;
        private direction _Direction;
        private bool _BDivideNode;

        private double _SGrzw;
        private double _SGrzh;
        private double _SColw;
        private string _CoordNodes;
        private int SelectedSimpleLoadsComboBoxIndex;
        private bool _BSurfNodes;

        private string _DropCapsPanel;
        private string _InfoPanels;
        private string _WallsToLoad;
        private string _FloorWallsToLoad;
        private string _FloorColumnsToLoad;
        private string _LevelsToLoadsLoadCases;
        private string _CoordPanels;
        private string _PanelDivideNode;
        private string _CopyDest;
        private string _CopySource;
        private string _PanelDivideCoordinate;
        private string _NewLoadCaseName;
        private string _PanelsToDivide;
        private string _SurfPanel;
        private string _SurfBars;
        private string _StabBars;
        private string _IntBars;
        private string _StairsGeometry;
        private string _BaseElements;
        private string _FitPanels;
        private string _FitNodes;
        private string _WallDoorsPanel;
        /// <summary>
        /// The constructor initialises this text to "0.01". As noted there, the correction decimals
        /// come from its length less two, so "0.01" gives 4 - 2 = 2.
        /// </summary>
        private string _CorrectionPrecision;
        private string _InfoNote;
        private string SelectedLoadsComboBoxItem;
        private string SelectedSimpleLoadsComboBoxItem;
        private string _CurrentActiveGrain;
        private string _CurrentColumn;
        private string _SelectedSectionCComboItem;
        private string _SelectedAxeGridComboItem;
        private string _SelectedAxeXComboItem;

        internal string levelNodes;
        private string numberFormat;

        private bool _BCreateSurfBars;
        private bool _BSurfPanel;
        private bool _BFit;
        private bool _BJoin;
        private bool _BAlign;
        private bool _BPoly;
        private bool _BCorrectFlatness;
        private bool _BMoveAxe;
        private bool _BGrzybek;
        private bool _BColumn;
        private bool _BSMirror;
        private bool _BCreateBar;
        private bool _BWDensity;
        private bool _BWNewLoadCaseName;
        private bool _BCopyAllLoads;
        private string _SelectedAxeYComboItem;
        private string _SelectedAxeZComboItem;
        /// <summary>
        /// This flag is left at false by the constructor.
        /// </summary>
        private bool jobRunning;
        private double _SColh;
        private double _SH;
        private double _Shs;
        private double _SS;
        private double _SDs;
        private double Factor1d;
        private bool planeFromNodes;
        private bool rebuildBars;
        private string punchNodes;
        private string punchPanel;
        private string punchBars;

        /// <summary>
        /// The bound collections are each created once in the constructor, so every binding sees
        /// the same instance for the life of the Controller.
        /// </summary>
        private ObservableCollection<string> _Thickness;
        private ObservableCollection<LoadCase> _Loads;
        private ObservableCollection<LoadCase> _SimpleLoads;
        private ObservableCollection<string> _AxeGrids;
        private ObservableCollection<string> _AxesX;
        private ObservableCollection<string> _AxesY;
        private ObservableCollection<string> _AxesZ;
        private string infoBars;
        internal string levelContours;

        /// <summary>
        /// The window's data context: the Robot link (not yet connected), the lists, the empty
        /// selection texts and the settings; the worker is created here and wired once.
        /// </summary>
        public Controller()
        {
            // The link has to exist first, because the tolerance is read from it further down.
            robotLink = new RobotLink();
            // The lists are created empty here, before any method of the partial class can add
            // numbers to them.
            nodeNumbers = new List<int>();
            objectNumbers = new List<int>();
            barNumbers = new List<int>();
            LNEOKEPGIDOKIBMNBMJEEKMFLGJIGFGHBDCK = new List<int>();
            EDLFBAFOEAOKEODCJIFGGFKIJKHKBCOCNAGD = new List<int>();
            CFFNMBAGGLDDGHAAKHAPLLLHKLLDEKDNFGJN = new List<int>();
            BLOPEEOCPHNNLEBODOOFBGFBALEBGEAEJGKB = new List<double>();
            EBAAPPLKJLHIJMDGOOFHIFPBOFIIHHDMMLHI = new List<GPanel>();
            number_konturow = new List<int>();
            bars_to_update = new List<int>();
            // These bound collections start empty. They are filled in place, so the instances
            // created here are the ones the bindings hold.
            _Thickness = new ObservableCollection<string>();
            _Loads = new ObservableCollection<LoadCase>();
            _SimpleLoads = new ObservableCollection<LoadCase>();
            _AxeGrids = new ObservableCollection<string>();
            _AxesX = new ObservableCollection<string>();
            _AxesY = new ObservableCollection<string>();
            _AxesZ = new ObservableCollection<string>();
            // The pieces read the length of these texts before any pick has filled them.
            _WallWindowsNodes = _InfoNodes = _WallDoorsNodes = "";
            // Each chained assignment gives all the named fields the same empty string, which
            // follows the same rule as the comment above.
            _DropCapsNodes = _SurfNodes = _CoordNodes = "";
            _DropCapsPanel = _InfoPanels = _WallsToLoad = "";
            _FloorWallsToLoad = _FloorColumnsToLoad = _LevelsToLoadsLoadCases = "";
            _CoordPanels = _PanelDivideNode = _CopyDest = "";
            _CopySource = _PanelsToDivide = _SurfPanel = "";
            _SurfBars = _StabBars = _IntBars = "";
            _StairsGeometry = _BaseElements = _FitPanels = "";
            _FitNodes = _WallDoorsPanel = infoBars = "";
            // This line includes the two internal texts, levelContours and levelNodes, so other
            // parts of the class also start from empty strings.
            levelContours = levelNodes = punchNodes = punchPanel = punchBars = "";
            // Two decimals; the correction rounds to the length of this text less two.
            _CorrectionPrecision = "0.01";
            // Because a double is a value type, this is a one-time copy. A later change to the
            // link's tolerance does not update _Tolerance.
            _Tolerance = robotLink.Tolerance;
            // The field is written directly, so the IsTip setter does not save the setting again
            // during startup.
            bIsTip = Settings.Default.ToolTips;
            // As with ToolTips, the field bypasses the setter, so OnTop is read from the settings
            // without being saved.
            bIsOnTop = Settings.Default.OnTop;
            // Unlike the two lines above, this goes through the setter, so the Opacity text is
            // derived from the saved bool. For example, a saved false gives "Unopaque".
            IsOpacity = Settings.Default.Opacity;
            SetGenerateEnabled(true);
            // CreateWorker runs last, once every field above holds its starting value.
            CreateWorker();
        }
    }
}
