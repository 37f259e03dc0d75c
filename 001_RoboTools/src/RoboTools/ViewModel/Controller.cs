using System.ComponentModel;
using System.Windows;
using System.Windows.Forms;
using RoboTools.Properties;
using RoboTools.Model;
using BIMComps;
using BIMCommonUtils.Geom;
using BIMCommonUtils.Controls;
using Brush = System.Windows.Media.Brush;
using SolidColorBrush = System.Windows.Media.SolidColorBrush;
using Color = System.Windows.Media.Color;
using ColorConverter = System.Windows.Media.ColorConverter;
using CommonComps.Geom;
using static RoboTools.Model.RoboTools;
using static BIMCommonUtils.Utils.WindowHandleUtils;
using static System.Windows.Forms.DialogResult;
using System.Collections.Generic;
using System.Dynamic;
using static System.Windows.MessageBoxResult;
using System.Collections.ObjectModel;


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
                Settings.Default.Tip = bIsTip;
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
            // This property has no backing field of its own; it reads and writes the shared
            // Options.UnitsLength, so a change made elsewhere through Options shows here but
            // raises no notification from this object.
            get { return (string)Options.UnitsLength; }
            set
            {
                // Assigning the current value returns early, so no redundant notification is
                // raised.
                if (Options.UnitsLength == value)
                    return;
                Options.UnitsLength = value;
                RaisePropertyChangedEvent(nameof(LengthUnitsLabel));
            }
        }

        private string lengthUnitsLabel;
        private string statusText;
        private BackgroundWorker worker;
        private GCommand command;
        private GViewSettings viewSettings;
        private IntersectionLine intersectionLine;

        private List<int> indices1;
        private List<int> indices2;
        private List<int> indices3;
        private List<int> indices4;
        private List<int> indices5;
        private List<int> indices6;
        private List<double> values;
        private List<GPanel> panels;

        private int count;
        private double distance;

        private int number1;
        private int number2;
        private int number3;
        private int number4;
        private int number5;
        private int number6;
        private int number7;
        private double value1;
        private double value2;
        private double value3;
        private double value4;
        private double value5;
        private double value6;
        private double value7;
        private double value8;

        private bool flag1;
        private bool flag2;
        private string text1;
        private string text2;
        private string text3;
        private string text4;
        private string text5;
        private string text6;
        private string text7;

        private double value9;
        private double value10;
        private double value11;
        private double value12;
        private bool flag3;
        private int number8;
        private int number9;
        private direction currentDirection;
        private bool flag4;

        private double value13;
        private double value14;
        private double value15;
        private string text8;
        private int number10;
        private bool flag5;

        private string text9;
        private string text10;
        private string text11;
        private string text12;
        private string text13;
        private string text14;
        private string text15;
        private string text16;
        private string text17;
        private string text18;
        private string text19;
        private string text20;
        private string text21;
        private string text22;
        private string text23;
        private string text24;
        private string text25;
        private string text26;
        private string text27;
        private string text28;
        private string text29;
        private string text30;
        private string text31;
        private string text32;
        private string text33;
        private string text34;
        private string text35;
        private string text36;
        private string text37;
        private string text38;
        private string text39;

        private LoadCase loadCase1;
        private LoadCase loadCase2;

        private bool flag6;
        private bool flag7;
        private bool flag8;
        private bool flag9;
        private bool flag10;
        private bool flag11;
        private bool flag12;
        private bool flag13;
        private bool flag14;
        private bool flag15;
        private bool flag16;
        private bool flag17;
        private bool flag18;
        private bool flag19;
        private bool flag20;
        private string text40;
        private string text41;
        private bool flag21;
        private double value16;

        private ObservableCollection<string> items1;
        private ObservableCollection<LoadCase> loadCases1;
        private ObservableCollection<LoadCase> loadCases2;
        private ObservableCollection<string> items2;
        private ObservableCollection<string> items3;
        private ObservableCollection<string> items4;
        private ObservableCollection<string> items5;
        private int number11;
        private string text42;
        private string text43;

    }
}
