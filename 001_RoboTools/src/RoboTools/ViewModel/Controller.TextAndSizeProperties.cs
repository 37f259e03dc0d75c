/*
 * Exposes the text-valued properties of the Controller view model to bound controls, and each
 * setter reports changes through RaisePropertyChangedEvent inherited from ObservableObject. The
 * plain text properties keep the string as typed in a backing field and notify only when it
 * differs. The numeric properties parse the incoming text into double backing fields and notify on
 * every set. Their getters turn the stored number back into text, so a bound control sees the
 * parsed value rather than the exact text the user entered.
 */
using System.Windows;
using System.Windows.Controls;
namespace RoboTools.ViewModel
{
    public partial class Controller : ObservableObject
    {
                /// <summary>
                /// Returning early on an equal string skips a notification that would only make
                /// bindings re-read the same value; the same guard repeats in every text property
                /// below.
                /// </summary>
                public string CopySource { set
            {
                if (value == _CopySource) return;
                _CopySource = value;
                RaisePropertyChangedEvent("CopySource");
            } get {return _CopySource; }}
                public string PanelDivideCoordinate { set
            {
                if (value == _PanelDivideCoordinate) return;
                _PanelDivideCoordinate = value;
                RaisePropertyChangedEvent("PanelDivideCoordinate");
            } get {return _PanelDivideCoordinate; }}
        /// <summary>
        /// The comparison order is reversed here, but string equality gives the same result either
        /// way, including when either side is null.
        /// </summary>
        public string NewLoadCaseName { set
            {
                if (_NewLoadCaseName == value) return;
                _NewLoadCaseName = value;
                RaisePropertyChangedEvent("NewLoadCaseName");
            } get {return _NewLoadCaseName; }}
        public string PanelsToDivide { set
            {
                if (value == _PanelsToDivide) return;
                _PanelsToDivide = value;
                RaisePropertyChangedEvent("PanelsToDivide");
            } get {return _PanelsToDivide; }}
        public string SurfPanel { set
            {
                if (value == _SurfPanel) return;
                _SurfPanel = value;
                RaisePropertyChangedEvent("SurfPanel");
            } get {return _SurfPanel; }}
        public string SurfBars { set
            {
                if (value == _SurfBars) return;
                _SurfBars = value;
                RaisePropertyChangedEvent("SurfBars");
            } get {return _SurfBars; }}
        public string StabBars { set
            {
                if (value == _StabBars) return;
                _StabBars = value;
                RaisePropertyChangedEvent("StabBars");
            } get {return _StabBars; }}
        public string IntBars { set
            {
                if (value == _IntBars) return;
                _IntBars = value;
                RaisePropertyChangedEvent("IntBars");
            } get {return _IntBars; }}
        public string StairsGeometry { set
            {
                if (value == _StairsGeometry) return;
                _StairsGeometry = value;
                RaisePropertyChangedEvent("StairsGeometry");
            } get {return _StairsGeometry; }}
        public string BaseElements { set
            {
                if (value == _BaseElements) return;
                _BaseElements = value;
                RaisePropertyChangedEvent("BaseElements");
            } get {return _BaseElements; }}
        public string FitPanels { set
            {
                if (value == _FitPanels) return;
                _FitPanels = value;
                RaisePropertyChangedEvent("FitPanels");
            } get {return _FitPanels; }}
        public string FitNodes { set
            {
                if (value == _FitNodes) return;
                _FitNodes = value;
                RaisePropertyChangedEvent("FitNodes");
            } get {return _FitNodes; }}
        public string WallDoorsPanel { set
            {
                if (value == _WallDoorsPanel) return;
                _WallDoorsPanel = value;
                RaisePropertyChangedEvent("WallDoorsPanel");
            } get {return _WallDoorsPanel; }}
        /// <summary>
        /// double.TryParse writes 0 into _Height when parsing fails, so text such as "abc" or an
        /// empty string sets the height to 0 and the getter then returns 0 formatted with
        /// numberFormat.
        /// </summary>
        public string Height { set
            {
                // With no provider argument, parsing follows the current culture, so whether "2.5"
                // or "2,5" is accepted depends on the machine's settings.
                double.TryParse(value, out _Height);
                // There is no equality guard, so every assignment raises the notification, even
                // for unchanged or unparseable text.
                RaisePropertyChangedEvent("Height");
            } get {return _Height.ToString(numberFormat); }}
        public string DoorHeight { set
            {
                double.TryParse(value, out _DoorHeight);
                RaisePropertyChangedEvent("DoorHeight");
            } get {return _DoorHeight.ToString(numberFormat); }}
        public string Level { set
            {
                double.TryParse(value, out _Level);
                RaisePropertyChangedEvent("Level");
            } get {return _Level.ToString(numberFormat); }}


        /// <summary>
        /// Parsing follows the same rules as Height: text that fails to parse stores 0.
        /// </summary>
        public string NewAxe { set { double.TryParse(value, out _NewAxe);
                RaisePropertyChangedEvent("NewAxe");
            } get { return _NewAxe.ToString(); } }
        public string WallDensity
        {
            set
            {
                // Text that fails to parse stores 0 as the density, and the notification is still
                // raised.
                double.TryParse(value, out _WallDensity);
                RaisePropertyChangedEvent("WallDensity");
            }
            get { return _WallDensity.ToString(); }
        }
    }
}
