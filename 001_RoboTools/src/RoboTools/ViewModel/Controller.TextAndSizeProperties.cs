using System.Windows;
using System.Windows.Controls;
namespace RoboTools.ViewModel
{
    public partial class Controller : ObservableObject
    {
                /// <summary>
                /// Every string property follows the same rule: assigning the current value returns
                /// early and raises no PropertyChanged. This keeps a two-way binding from echoing
                /// the same value back and forth. The comparison is ordinal, so values differing
                /// only in case or whitespace still count as a change.
                /// </summary>
                public string CopySource { set
            {
                if (value == HJCHMFMDDOIIMIEJPEPNFKIMLJPNJHGBKEPO) return;
                HJCHMFMDDOIIMIEJPEPNFKIMLJPNJHGBKEPO = value;
                RaisePropertyChangedEvent("CopySource");
            } get {return HJCHMFMDDOIIMIEJPEPNFKIMLJPNJHGBKEPO; }}
                public string PanelDivideCoordinate { set
            {
                if (value == EEIJKJFJFJOAJGCELLFJBPALFFHDKLJDEACB) return;
                EEIJKJFJFJOAJGCELLFJBPALFFHDKLJDEACB = value;
                RaisePropertyChangedEvent("PanelDivideCoordinate");
            } get {return EEIJKJFJFJOAJGCELLFJBPALFFHDKLJDEACB; }}
        /// <summary>
        /// A null value is compared like any other string. Assigning null when the field is already
        /// null raises no event.
        /// </summary>
        public string NewLoadCaseName { set
            {
                if (KMKOJFDEGGDODDDNAACIAMKFBAKIEFCGPILL == value) return;
                KMKOJFDEGGDODDDNAACIAMKFBAKIEFCGPILL = value;
                RaisePropertyChangedEvent("NewLoadCaseName");
            } get {return KMKOJFDEGGDODDDNAACIAMKFBAKIEFCGPILL; }}
        public string PanelsToDivide { set
            {
                if (value == MFEGEIKPDOIOBGCADCGLGDDDCKHDGBPPAMKL) return;
                MFEGEIKPDOIOBGCADCGLGDDDCKHDGBPPAMKL = value;
                RaisePropertyChangedEvent("PanelsToDivide");
            } get {return MFEGEIKPDOIOBGCADCGLGDDDCKHDGBPPAMKL; }}
        public string SurfPanel { set
            {
                if (value == HBEIDFJCMKNANEOFNPKKMEJMANODCPGIHHJF) return;
                HBEIDFJCMKNANEOFNPKKMEJMANODCPGIHHJF = value;
                RaisePropertyChangedEvent("SurfPanel");
            } get {return HBEIDFJCMKNANEOFNPKKMEJMANODCPGIHHJF; }}
        public string SurfBars { set
            {
                if (value == HLBNHCENMGANLHAKLBCIFMGOIGCMEDPFGOIB) return;
                HLBNHCENMGANLHAKLBCIFMGOIGCMEDPFGOIB = value;
                RaisePropertyChangedEvent("SurfBars");
            } get {return HLBNHCENMGANLHAKLBCIFMGOIGCMEDPFGOIB; }}
        public string StabBars { set
            {
                if (value == BEFBOMLDDECEKPPJBNNOOJPMEFDFAODCDEBK) return;
                BEFBOMLDDECEKPPJBNNOOJPMEFDFAODCDEBK = value;
                RaisePropertyChangedEvent("StabBars");
            } get {return BEFBOMLDDECEKPPJBNNOOJPMEFDFAODCDEBK; }}
        public string IntBars { set
            {
                if (value == HCDJJPLPJFDCODNDLNKNLKAJPAAHMFJOANLJ) return;
                HCDJJPLPJFDCODNDLNKNLKAJPAAHMFJOANLJ = value;
                RaisePropertyChangedEvent("IntBars");
            } get {return HCDJJPLPJFDCODNDLNKNLKAJPAAHMFJOANLJ; }}
        public string StairsGeometry { set
            {
                if (value == LJFCJBDNGBEOEKKPLMLCAGALFAPFMCGLPKBG) return;
                LJFCJBDNGBEOEKKPLMLCAGALFAPFMCGLPKBG = value;
                RaisePropertyChangedEvent("StairsGeometry");
            } get {return LJFCJBDNGBEOEKKPLMLCAGALFAPFMCGLPKBG; }}
        public string BaseElements { set
            {
                if (value == CKHJIOFBJDLNNKNPCLDIOHCPCKINCEKKODPL) return;
                CKHJIOFBJDLNNKNPCLDIOHCPCKINCEKKODPL = value;
                RaisePropertyChangedEvent("BaseElements");
            } get {return CKHJIOFBJDLNNKNPCLDIOHCPCKINCEKKODPL; }}
        public string FitPanels { set
            {
                if (value == PNJLHPOJLAEGJPNANFKBOHMBJDPCAJKHLEKA) return;
                PNJLHPOJLAEGJPNANFKBOHMBJDPCAJKHLEKA = value;
                RaisePropertyChangedEvent("FitPanels");
            } get {return PNJLHPOJLAEGJPNANFKBOHMBJDPCAJKHLEKA; }}
        public string FitNodes { set
            {
                if (value == ANNBBBKJAHMNKKHJJBDCJEDDMNPGMEGJNGPE) return;
                ANNBBBKJAHMNKKHJJBDCJEDDMNPGMEGJNGPE = value;
                RaisePropertyChangedEvent("FitNodes");
            } get {return ANNBBBKJAHMNKKHJJBDCJEDDMNPGMEGJNGPE; }}
        public string WallDoorsPanel { set
            {
                if (value == MHMAFKBHMKEFGLAJNPCEPAGMBHPPJGPEIMIL) return;
                MHMAFKBHMKEFGLAJNPCEPAGMBHPPJGPEIMIL = value;
                RaisePropertyChangedEvent("WallDoorsPanel");
            } get {return MHMAFKBHMKEFGLAJNPCEPAGMBHPPJGPEIMIL; }}
        /// <summary>
        /// Any text that does not parse as a double, including empty or null, sets the stored value
        /// to 0 rather than keeping the previous one. The change event is raised on every set, even
        /// when the value is unchanged.
        /// </summary>
        public string Height { set
            {
                // Parsing follows the current culture. Where the comma is the decimal separator,
                // "2.5" fails and stores 0, while "2,5" stores 2.5.
                double.TryParse(value, out BFDPMFKIOGDEHGNPDEIKKHIEFCGJHHPELCPO);
                RaisePropertyChangedEvent("Height");
            } get {return BFDPMFKIOGDEHGNPDEIKKHIEFCGJHHPELCPO.ToString(KEIIHHBEFIOJGHMBFEHGGANBFBGNEPBABAKH); }}
        public string DoorHeight { set
            {
                double.TryParse(value, out DJFPHDPKIKJNIBJPHNMLNODMFLGPPEBAGNAL);
                RaisePropertyChangedEvent("DoorHeight");
            } get {return DJFPHDPKIKJNIBJPHNMLNODMFLGPPEBAGNAL.ToString(KEIIHHBEFIOJGHMBFEHGGANBFBGNEPBABAKH); }}
        public string Level { set
            {
                double.TryParse(value, out DONOLJICMPAKBAGILBHGBLACLDDIDFENPLOL);
                RaisePropertyChangedEvent("Level");
            } get {return DONOLJICMPAKBAGILBHGBLACLDDIDFENPLOL.ToString(KEIIHHBEFIOJGHMBFEHGGANBFBGNEPBABAKH); }}


        /// <summary>
        /// The getter returns the stored double formatted by the current culture. Text that does
        /// not parse reads back as "0", so the bound field shows 0 instead of what was typed.
        /// </summary>
        public string NewAxe { set { double.TryParse(value, out PGIOJIKCOPDHLMDMIOLNLHINNMCOFBMKEDDG);
                RaisePropertyChangedEvent("NewAxe");
            } get { return PGIOJIKCOPDHLMDMIOLNLHINNMCOFBMKEDDG.ToString(); } }
        /// <summary>
        /// Like the other numeric inputs, this is parsed with the culture-dependent TryParse. A
        /// failed parse leaves the stored value at 0.
        /// </summary>
        public string WallDensity
        {
            set
            {
                double.TryParse(value, out IPKHGOCJILGJMJACNLGKDDHAKGKELJCBNLHI);
                RaisePropertyChangedEvent("WallDensity");
            }
            get { return IPKHGOCJILGJMJACNLGKDDHAKGKELJCBNLHI.ToString(); }
        }
    }
}
