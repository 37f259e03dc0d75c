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
using PIGHGDOKPMPPMAHDJHKMGNANADKBKIOACLMO;


namespace RoboTools.ViewModel
{
    public partial class Controller : ObservableObject
    {
        /// <summary>
        /// The four mode flags (creation, correction, construction, loads) are independent setters;
        /// nothing here clears the others when one is turned on, so any exclusivity has to come
        /// from the view or the caller.
        /// </summary>
        private bool bIsCreation;
        /// <summary>
        /// Raises a change notification on every assignment, even when the value is unchanged.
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
                RaisePropertyChangedEvent(nameof(IsCreation));
            }
        }
        private bool bIsCorrection;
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
                // Opacity is derived from this flag rather than set independently: true gives
                // "Normal", false gives "Unopaque". Both notifications are raised because the
                // backing field of Opacity is written directly, so its own setter and event never
                // run.
                bIsOpacity = value;
                if (value)
                    opacity = "Normal";
                if (!value)
                    opacity = "Unopaque";

                // Opacity is announced before IsOpacity, so anything bound to either sees the new
                // text by the time the flag change arrives.
                RaisePropertyChangedEvent(nameof(Opacity));
                RaisePropertyChangedEvent(nameof(IsOpacity));
            }
        }
        private string opacity;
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
                // The new choice is written to user settings and saved immediately on every
                // assignment, so it persists even if the tool closes without a normal shutdown.
                // Each set triggers a settings save, including one that repeats the current value.
                bIsTip = value;
                RaisePropertyChangedEvent(nameof(IsTip));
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
                // Like IsTip, the choice is saved to user settings at once on every assignment,
                // with no check for an unchanged value.
                bIsOnTop = value;
                RaisePropertyChangedEvent(nameof(IsOnTop));
                Settings.Default.OnTop = bIsOnTop;
                Settings.Default.Save();
            }
        }

        private bool generate;
        public bool bGenerate
        {
            get { return generate; }
            // Raised on every assignment, even when the value is unchanged.
            set
            {
                generate = value;
                RaisePropertyChangedEvent(nameof(bGenerate));
            }
        }
        private bool cancel;
        public bool bCancel
        {
            get { return cancel; }
            // Raised on every assignment, even when the value is unchanged.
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
        public int Percent
        {
            // No range is enforced here; a progress bar bound to this value relies on the caller
            // to keep it within the bar's bounds.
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
                // Assigning the current value returns early, so no redundant notification is
                // raised.
                if (lengthUnitsLabel == value)
                    return;
                lengthUnitsLabel = value;
                RaisePropertyChangedEvent(nameof(LengthUnitsLabel));
            }
        }

        private string lengthUnitsLabel;
        private string DDAJBADPKCPFBOJFKPJMAMBBLEHGGDCFGKEF;
        internal BackgroundWorker worker;
        private BackgroundWorker PEALOGNAEKBHGJIHNGNOOMBPGMACNIPJNFFJ { get { return worker; } set { worker = value; } }
        internal GCommand KFAILIIKHIHFECLAOCNJCJJLCLGNGOFEJEAM;
        private GViewSettings viewSettings;
        private IntersectionLine DOEJFJKFMCMHCFBCPLCKGMHBMBLCMKDGMEBL;
        /// <summary>
        /// The Robot link; it reaches the host only through its own connect method.
        /// </summary>
        internal MPOGKIGLOCKHPMNDHACEPAGLFAHDDLKCCNIA PFBFMLOLNLEJIIIKBKBHGGJJHAJLEDAEAGIE;

        internal List<int> KCMNLMMPJPBKDBHFMEDFHMGILCLEPEOFHPMI;
        internal List<int> PPOLDPMKJOCPHEJMIFDNNFDOBIKJGPHBJKAI;
        private List<int> MJECHGIFPGABLMBLEFBJKLOKEMHOBJGMCKGN;
        private List<int> LNEOKEPGIDOKIBMNBMJEEKMFLGJIGFGHBDCK;
        private List<int> EDLFBAFOEAOKEODCJIFGGFKIJKHKBCOCNAGD;
        private List<int> CFFNMBAGGLDDGHAAKHAPLLLHKLLDEKDNFGJN;
        private List<double> BLOPEEOCPHNNLEBODOOFBGFBALEBGEAEJGKB;
        private List<GPanel> EBAAPPLKJLHIJMDGOOFHIFPBOFIIHHDMMLHI;
        internal List<int> number_konturow;
        internal List<int> bars_to_update;

        private int GCCFGOFEDKIHBCOOCNDJLPJBJDIPINENNKOC;
        internal double GLBLEPBDPANFGCECEJIONKEOHFKMAIENMPBI;

        private int GMMJGOAFJGBOHDGGAMANLEMCKBDDEELLDKCM;
        internal int NOIAODGOJJFNNHMEDPKABBJNCLIBAHIPJLCI;
        internal int OONOEDIEMIAAPOEOKFNLEKCFPPCCILHDAAPE;
        private int ILPKNEMOFMPIBAGLEEHBOGGKIALOBAFBGJMN;
        private int IGNPGBECEMMIMFDEKOOEPHFDDKNPAFAPHMBE;
        private int KBKHKCLNBBHJGGKIDPFAFBECKNCCAFIGENCH;
        private int FJDPGNDAKPNEMEFBPMLFPIILINMGFDLHBOHC;
        private double BFDPMFKIOGDEHGNPDEIKKHIEFCGJHHPELCPO;
        private double DJFPHDPKIKJNIBJPHNMLNODMFLGPPEBAGNAL;
        private double DONOLJICMPAKBAGILBHGBLACLDDIDFENPLOL;
        private double PGIOJIKCOPDHLMDMIOLNLHINNMCOFBMKEDDG;
        private double IPKHGOCJILGJMJACNLGKDDHAKGKELJCBNLHI;
        private double FPGIAOKHOCIBAAICDALDOFCCMOCPBIGOOMKI;
        private double BKIOJLHOKAAMIBCFLDHNMDPCDBFGEMHCGKJJ;
        private double EOJMIPGHHOMLIHKKCAPNLFEGDDJFGPFKJFDC;

        private bool HGGHCGFMOGEBPOMEHFIPKCMKLIKAFLIAODAC;
        private bool OLJHIALAKBGLKGPKNKAJFBJCEKANBIHCPLNL;
        private string CFBJJFACCDGLGPMBJIOCJHPBEICJMPAGDDHI;
        private string IGIAPPBGOKKFIMNBDIINMIPNFDOBKMGFMHJB;
        private string DEJFEPIIFJNMGNIKNAADBOLGIOIIJBJNHEGC;
        private string JOIBDMCEPGMBCLAFHOAHOBJAAOAKLDBALBGL;
        private string GFHMDHLFAAAKJOOOKLGHHLNBEKNJKKNCBLLH;
        private string GJDFGLHHFHKFNDHAPFDBJBPOHMPJEDGIHEHE;
        private string FKFADGCALGPDNJKNEEOGBHKBBJJFBNNKMIGB;

        private double GPAKMIMBIHMONLIDFKJLKDHDGADLNKDPODEG;
        private double ANJDPIFMKGOECGMDLKANCJEOKOFODMDBCFLI;
        private double IJBNBCLCFCNOCAOMPFLENDOEJPLJHGMLPKMH;
        private double _Tolerance;
        private bool ENDENHILHHDBJPMLBBEDGCHBJHKAPKGPEHLK;
        private int MFAGKFALOJJCAJCIALLIIFLPFHIPPKHDNENM;
        private int SelectedLoadsComboBoxIndex;
        private direction NFLDAEBOACHPLAOIPMLKNGLDPDMFMPNNDHJD;
        private bool HGJNLFJFCIGEBLOOPKIBCIAINIIIAAMGPODO;

        private double _SGrzw;
        private double _SGrzh;
        private double _SColw;
        private string HMHPNEOKJCONBFENDKKMAMKOCFFFNPLLDFIG;
        private int SelectedSimpleLoadsComboBoxIndex;
        private bool OLGBPCFGOEEKJPFEIDMILAAFDKJENICIHGLA;

        private string KMLCKFMACLAOIGBNEFMHJNPEMLNBEIKPMLIA;
        private string BMBKEGEJKKKPOFKNIEHNBECMJIAELBKGAOJP;
        private string KELLFDJLPPJLICJNDLHAGAEKBOIMLFFPBCJK;
        private string KFHJMIOCIBLLEOHKEIIJMOMGPJBKLAJCFKCD;
        private string PEAHCNCEJKBGIEHOJOJPHGIHKPIKPANABJPD;
        private string LNGGHLJBCDPNDJMGPAFBINKNDBJNIMAMAIJN;
        private string EDLKLIFFEJBGINOKGEPOPHDGHHKNKOLIONPA;
        private string DCCBBPMDOFKAHFNHEGADPCFIHGMHCLGHJAIF;
        private string PCPGGMLHOJGJNAHFHJJLJANIBMMNAMLLJFBO;
        private string HJCHMFMDDOIIMIEJPEPNFKIMLJPNJHGBKEPO;
        private string EEIJKJFJFJOAJGCELLFJBPALFFHDKLJDEACB;
        private string KMKOJFDEGGDODDDNAACIAMKFBAKIEFCGPILL;
        private string MFEGEIKPDOIOBGCADCGLGDDDCKHDGBPPAMKL;
        private string HBEIDFJCMKNANEOFNPKKMEJMANODCPGIHHJF;
        private string HLBNHCENMGANLHAKLBCIFMGOIGCMEDPFGOIB;
        private string BEFBOMLDDECEKPPJBNNOOJPMEFDFAODCDEBK;
        private string HCDJJPLPJFDCODNDLNKNLKAJPAAHMFJOANLJ;
        private string LJFCJBDNGBEOEKKPLMLCAGALFAPFMCGLPKBG;
        private string CKHJIOFBJDLNNKNPCLDIOHCPCKINCEKKODPL;
        private string PNJLHPOJLAEGJPNANFKBOHMBJDPCAJKHLEKA;
        private string ANNBBBKJAHMNKKHJJBDCJEDDMNPGMEGJNGPE;
        private string MHMAFKBHMKEFGLAJNPCEPAGMBHPPJGPEIMIL;
        private string _CorrectionPrecision;
        private string _InfoNote;
        private string SelectedLoadsComboBoxItem;
        private string SelectedSimpleLoadsComboBoxItem;
        private string _CurrentActiveGrain;
        private string _CurrentColumn;
        private string BLOCGBFOMHGPCJJABDKBGBJEPDGJEKLDKBKC;
        private string IAENMBBFMHKLGPHKNKODNFAGLPNHCGBNIPLP;
        private string IDFFODJPGNOLMMGJBKJOIADEFBFAJGOECLBE;

        internal string KPMCDJBDKAPGLCIHNFHPLDDLFMOJHLLFMLGE;
        private string KEIIHHBEFIOJGHMBFEHGGANBFBGNEPBABAKH;

        private bool NBOJDAPJLFIHGIPCBNCCJJLEFJOFCDFOLNHL;
        private bool FHKIMHKJMOLCIEECIFFJGJGLLLEDDHGPEKBG;
        private bool KAMJGOEFJDHCKKIMKJBKAAEBHMHAHANGNDNK;
        private bool JOIFKMMDPKGCOKIGGBLAJNKLJPCOACJFKAJH;
        private bool DMFMLCJCBDBMLNCNKPDOHKECKMLAEPFCDFNM;
        private bool HDDAAENENFGDCOMGIGEDLDALHJPFCCAMMJBN;
        private bool DMDPMBNHIAMGNIAJMIKDJEHAICHMLNOOCOAB;
        private bool INPLFFKCMFDJAJONGHMOPGMDNCCAGCHCNGFE;
        private bool _BGrzybek;
        private bool _BColumn;
        private bool _BSMirror;
        private bool _BCreateBar;
        private bool _BWDensity;
        private bool _BWNewLoadCaseName;
        private bool _BCopyAllLoads;
        private string CCPNJHPGDHHKDJPNCGFCFIEAIOHKFHBPBKCH;
        private string CAAHPNLEGCIFCDDLBMFIPFPPLMCPCFHKEJHC;
        private bool GECHBCKFBOPNEDEIHMHPGHAINHLCMIJFNFFO;
        private double _SColh;
        private double _SH;
        private double _Shs;
        private double _SS;
        private double _SDs;
        private double Factor1d;
        private bool CHCES_PRECYZJI;
        private bool toTrue;
        private string MODE;
        private string MODE_bars;
        private string MODE_zoom;

        private ObservableCollection<string> LAJFIOGFKKJCLOGPMFGBDDGEJBABODNIACGJ;
        private ObservableCollection<LoadCase> PJGHHHLEAEIAOHBDLGAIKMKMPGHHHKBBIIFB;
        private ObservableCollection<LoadCase> EKFOKLCBNIDKKLLHAFKFODIGBOIFKNCDGOOD;
        private ObservableCollection<string> GCHDKPHOJMIKFBAINDHDLIICAOMBBINIFNIB;
        private ObservableCollection<string> HIEJMMMNIPPACMELHGELFHAGCGJDKBOICILF;
        private ObservableCollection<string> DBLEMLCCAGPDKKBCIGDIGFLIOALKMDFDBJIG;
        private ObservableCollection<string> GIFAIMMNIBHLDPJFJEAFHMAKFOJOMOJOEKND;
        private string JECDMAIEDPNBJGHDAOEKBPHGKPDDOCJNMGJN;
        internal string NOEEBBHJKIFGEGLDFBHJGPAIAOHAILMNKILM;

        /// <summary>
        /// The window's data context: the Robot link (not yet connected), the lists, the empty
        /// selection texts and the settings; the worker is created here and wired once.
        /// </summary>
        public Controller()
        {
            PFBFMLOLNLEJIIIKBKBHGGJJHAJLEDAEAGIE = new MPOGKIGLOCKHPMNDHACEPAGLFAHDDLKCCNIA();
            KCMNLMMPJPBKDBHFMEDFHMGILCLEPEOFHPMI = new List<int>();
            PPOLDPMKJOCPHEJMIFDNNFDOBIKJGPHBJKAI = new List<int>();
            MJECHGIFPGABLMBLEFBJKLOKEMHOBJGMCKGN = new List<int>();
            LNEOKEPGIDOKIBMNBMJEEKMFLGJIGFGHBDCK = new List<int>();
            EDLFBAFOEAOKEODCJIFGGFKIJKHKBCOCNAGD = new List<int>();
            CFFNMBAGGLDDGHAAKHAPLLLHKLLDEKDNFGJN = new List<int>();
            BLOPEEOCPHNNLEBODOOFBGFBALEBGEAEJGKB = new List<double>();
            EBAAPPLKJLHIJMDGOOFHIFPBOFIIHHDMMLHI = new List<GPanel>();
            number_konturow = new List<int>();
            bars_to_update = new List<int>();
            LAJFIOGFKKJCLOGPMFGBDDGEJBABODNIACGJ = new ObservableCollection<string>();
            PJGHHHLEAEIAOHBDLGAIKMKMPGHHHKBBIIFB = new ObservableCollection<LoadCase>();
            EKFOKLCBNIDKKLLHAFKFODIGBOIFKNCDGOOD = new ObservableCollection<LoadCase>();
            GCHDKPHOJMIKFBAINDHDLIICAOMBBINIFNIB = new ObservableCollection<string>();
            HIEJMMMNIPPACMELHGELFHAGCGJDKBOICILF = new ObservableCollection<string>();
            DBLEMLCCAGPDKKBCIGDIGFLIOALKMDFDBJIG = new ObservableCollection<string>();
            GIFAIMMNIBHLDPJFJEAFHMAKFOJOMOJOEKND = new ObservableCollection<string>();
            // The pieces read the length of these texts before any pick has filled them.
            DEJFEPIIFJNMGNIKNAADBOLGIOIIJBJNHEGC = JOIBDMCEPGMBCLAFHOAHOBJAAOAKLDBALBGL = GFHMDHLFAAAKJOOOKLGHHLNBEKNJKKNCBLLH = "";
            GJDFGLHHFHKFNDHAPFDBJBPOHMPJEDGIHEHE = FKFADGCALGPDNJKNEEOGBHKBBJJFBNNKMIGB = HMHPNEOKJCONBFENDKKMAMKOCFFFNPLLDFIG = "";
            KMLCKFMACLAOIGBNEFMHJNPEMLNBEIKPMLIA = BMBKEGEJKKKPOFKNIEHNBECMJIAELBKGAOJP = KELLFDJLPPJLICJNDLHAGAEKBOIMLFFPBCJK = "";
            KFHJMIOCIBLLEOHKEIIJMOMGPJBKLAJCFKCD = PEAHCNCEJKBGIEHOJOJPHGIHKPIKPANABJPD = LNGGHLJBCDPNDJMGPAFBINKNDBJNIMAMAIJN = "";
            EDLKLIFFEJBGINOKGEPOPHDGHHKNKOLIONPA = DCCBBPMDOFKAHFNHEGADPCFIHGMHCLGHJAIF = PCPGGMLHOJGJNAHFHJJLJANIBMMNAMLLJFBO = "";
            HJCHMFMDDOIIMIEJPEPNFKIMLJPNJHGBKEPO = MFEGEIKPDOIOBGCADCGLGDDDCKHDGBPPAMKL = HBEIDFJCMKNANEOFNPKKMEJMANODCPGIHHJF = "";
            HLBNHCENMGANLHAKLBCIFMGOIGCMEDPFGOIB = BEFBOMLDDECEKPPJBNNOOJPMEFDFAODCDEBK = HCDJJPLPJFDCODNDLNKNLKAJPAAHMFJOANLJ = "";
            LJFCJBDNGBEOEKKPLMLCAGALFAPFMCGLPKBG = CKHJIOFBJDLNNKNPCLDIOHCPCKINCEKKODPL = PNJLHPOJLAEGJPNANFKBOHMBJDPCAJKHLEKA = "";
            ANNBBBKJAHMNKKHJJBDCJEDDMNPGMEGJNGPE = MHMAFKBHMKEFGLAJNPCEPAGMBHPPJGPEIMIL = JECDMAIEDPNBJGHDAOEKBPHGKPDDOCJNMGJN = "";
            NOEEBBHJKIFGEGLDFBHJGPAIAOHAILMNKILM = KPMCDJBDKAPGLCIHNFHPLDDLFMOJHLLFMLGE = MODE = MODE_bars = MODE_zoom = "";
            // Two decimals; the correction rounds to the length of this text less two.
            _CorrectionPrecision = "0.01";
            _Tolerance = PFBFMLOLNLEJIIIKBKBHGGJJHAJLEDAEAGIE.HMHAMFDMAFMJKDHLJEBLOFCLJAMFNHIBFGIO;
            bIsTip = Settings.Default.ToolTips;
            bIsOnTop = Settings.Default.OnTop;
            IsOpacity = Settings.Default.Opacity;
            SetGenerateEnabled(true);
            Backg();
        }
    }
}
