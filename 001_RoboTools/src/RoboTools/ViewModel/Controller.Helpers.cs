using System;
using System.Collections.Generic;
using System.ComponentModel;
using PIGHGDOKPMPPMAHDJHKMGNANADKBKIOACLMO;
using RoboTools.Model;
using RoboTools.Languages;
using System.Windows;


namespace RoboTools.ViewModel
{
	/// <summary>
	/// The obfuscator's call proxies of the Controller: each stands for the one call it makes.
	/// </summary>
	public partial class Controller : ObservableObject
	{
		// The Robot link.
		private bool wo(MPOGKIGLOCKHPMNDHACEPAGLFAHDDLKCCNIA link) { return link.Connect(); }
		private bool IsRobotAvailable(MPOGKIGLOCKHPMNDHACEPAGLFAHDDLKCCNIA link) { return link.Connect(); }
		private static bool xp(MPOGKIGLOCKHPMNDHACEPAGLFAHDDLKCCNIA link) { return link.Connect(); }
		private static void wx(MPOGKIGLOCKHPMNDHACEPAGLFAHDDLKCCNIA link) { link.ShowApplication(); }
		private static void xa(MPOGKIGLOCKHPMNDHACEPAGLFAHDDLKCCNIA link) { link.ReadNodeCoordinates(); }
		private static void RefreshRobot(MPOGKIGLOCKHPMNDHACEPAGLFAHDDLKCCNIA link) { link.ClearData(); }
		private static void ResetModel(MPOGKIGLOCKHPMNDHACEPAGLFAHDDLKCCNIA link) { link.ClearData(); }
		private void HGFLCKNONMBECFLOHODEMLEEGGOMKNKKCOKI() { robotLink.ClearData(); nodeNumbers.Clear(); objectNumbers.Clear(); }
		private static string xg(MPOGKIGLOCKHPMNDHACEPAGLFAHDDLKCCNIA link) { return link.GetDescription(); }
		private static string xi(MPOGKIGLOCKHPMNDHACEPAGLFAHDDLKCCNIA link) { return link.GetFirstNodeText(); }
		private static string xj(MPOGKIGLOCKHPMNDHACEPAGLFAHDDLKCCNIA link) { return link.LMEDLKAFEGFLLIBFNMPGFFACOHLKKMIJENMC(); }
		private static string zl(MPOGKIGLOCKHPMNDHACEPAGLFAHDDLKCCNIA link, int objectNumber) { return link.MKGCFMPAFLIMCGGIJIHBCIFIPGNDOCFOLKHM(objectNumber); }
		private static double zw(MPOGKIGLOCKHPMNDHACEPAGLFAHDDLKCCNIA link, int first, int second) { return link.DBDIALNHHIDJGJJJLBEKGGBAFJHBPMIAGHDP(first, second); }
		private static void xn(MPOGKIGLOCKHPMNDHACEPAGLFAHDDLKCCNIA link) { link.createWindowGuide(); }
		private static void xo(MPOGKIGLOCKHPMNDHACEPAGLFAHDDLKCCNIA link) { link.ABHMANJOHKPLMFMBJEFOHGJNKKJGMGJCJGLF(); }
		private static void zm(MPOGKIGLOCKHPMNDHACEPAGLFAHDDLKCCNIA link, int id) { link.KIOPJOOLPFFJBNPEPEEIDCCNFAMPGAEBNPHA(id); }
		private static void zn(MPOGKIGLOCKHPMNDHACEPAGLFAHDDLKCCNIA link, int id) { link.EKNIHNHFJLHGCHEOBODCMAHHMCODNHHHMNFN(id); }
		private static bool zo(MPOGKIGLOCKHPMNDHACEPAGLFAHDDLKCCNIA link, int caseNumber) { return link.CaseExists(caseNumber); }
		private static void zp(MPOGKIGLOCKHPMNDHACEPAGLFAHDDLKCCNIA link, int gridIndex) { link.IDKMAHNOMJPBLINJAHCDGHDCINEAAMOABLNA(gridIndex); }
		private static double ws(MPOGKIGLOCKHPMNDHACEPAGLFAHDDLKCCNIA link) { return link.GetAxisPosition(); }
		private static string xs(MPOGKIGLOCKHPMNDHACEPAGLFAHDDLKCCNIA link) { return link.CNFMOIPJOOIOIDNMIJHMJEKHGBOPIAMOKKPE(); }
		private static bool zc(MPOGKIGLOCKHPMNDHACEPAGLFAHDDLKCCNIA link, string cases) { return link.CGKKAMMAMOJKJLBJPNOBHGMKKOBNGCJMHFDE(cases); }
		private static bool AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(MPOGKIGLOCKHPMNDHACEPAGLFAHDDLKCCNIA link, double level, double height) { return link.createWallWindow(level, height); }
		private static bool AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(MPOGKIGLOCKHPMNDHACEPAGLFAHDDLKCCNIA link, double height, int panel) { return link.JGCDMINAPFNOFJJMDINMCPKOIDOLBIKJCMEC(height, panel); }
		private bool DHDDMPMBFOFEOFJJDLELKJNIFNHJPJLKDAFM() { return MPOGKIGLOCKHPMNDHACEPAGLFAHDDLKCCNIA.DHDDMPMBFOFEOFJJDLELKJNIFNHJPJLKDAFM(); }
		private bool HMDPOEFDIBJKGAIIKODAJBEOOKPIKBLDDPLL() { return MPOGKIGLOCKHPMNDHACEPAGLFAHDDLKCCNIA.HMDPOEFDIBJKGAIIKODAJBEOOKPIKBLDDPLL(); }

		// The worker and the window.
		private void FENNNBFCCENGEJFIAJABGMAEKDICENMIEKAP(bool enabled) { SetGenerateEnabled(enabled); }
		private void BADFCJLKGAHNFAIDMDCGIJBDMHJJFHHPOMDB() { Backg(); }
		private void PDJLJCBEPGPDENBDDHCABNNAFLJMKEOELKNI() { RefreshUI(); }
		private static void xe(BackgroundWorker worker) { worker.RunWorkerAsync(); }
		private static MessageBoxResult AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(string text, string caption, MessageBoxButton button, MessageBoxImage image) { return MessageBox.Show(text, caption, button, image); }
		private static void yy(string text, string caption) { MessageBox.Show(text, caption); }
		private static void ShowError(string text, string caption) { MessageBox.Show(text, caption); }
		private static void xk(string text) { MessageBox.Show(text); }

		// Values.
		private static string wy(Exception exception) { return exception.Message; }
		private static string GetMessage(Exception exception) { return exception.Message; }
		private static int wz(string text) { return StringHelpers.GetLength(text); }
		private static object yu(string text, string separator, int number) { return StringHelpers.Concat3(text, separator, number); }
		private static bool AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(string first, string second) { return first != second; }
		private static int xb(List<int> list) { return list.Count; }
		private static void wt(List<int> list) { list.Clear(); }
		private static void ResetIds(List<int> list) { list.Clear(); }
		private static void ResetValues(List<double> list) { list.Clear(); }
		private static void ResetPanels(List<GPanel> list) { list.Clear(); }
		private static int xf(LoadCase loadCase) { return loadCase.Nr; }
		private bool IsCancelled() { return worker != null && worker.CancellationPending; }

		// Texts: four have the same slot as a Lang text; the table slots of the others are not in
		// these sources, so each reads a slot of its own past the Controller's last one.
		private string vc() { return Lang.sNoOpenRobot; }
		private string RobotUnavailableText() { return vc(); }
		private static string vf() { return Lang.sNoSelection; }
		private static string ve() { return Lang.sErNodesList; }
		private static string vg() { return Lang.sErPanelList; }
		private static string uv() { return Strings.Get(44100); }
		private static string va() { return Strings.Get(44102); }
		private static string vd() { return Strings.Get(44104); }
		private static string vh() { return Strings.Get(44106); }
		private static string vi() { return Strings.Get(44108); }
		private static string vl() { return Strings.Get(44110); }
		private static string vn() { return Strings.Get(44112); }
		private static string vp() { return Strings.Get(44114); }
		private static string vq() { return Strings.Get(44116); }
		private static string vr() { return Strings.Get(44118); }
		private static string vs() { return Strings.Get(44120); }
		private static string vt() { return Strings.Get(44122); }
		private static string vu() { return Strings.Get(44124); }
		private static string vv() { return Strings.Get(44126); }
		private static string vw() { return Strings.Get(44128); }
		private static string vx() { return Strings.Get(44130); }
		private static string vy() { return Strings.Get(44132); }
		private static string vz() { return Strings.Get(44134); }
		private static string wa() { return Strings.Get(44136); }
		private static string wc() { return Strings.Get(44138); }
		private static string wd() { return Strings.Get(44140); }
		private static string we() { return Strings.Get(44142); }
		private static string wf() { return Strings.Get(44144); }
		private static string wh() { return Strings.Get(44146); }
	}
}
