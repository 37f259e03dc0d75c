using System;
using System.Collections.Generic;
using System.ComponentModel;
using RoboTools.RobotApi;
using RoboTools.Model;
using RoboTools.Languages;
using System.Windows;


namespace RoboTools.ViewModel
{
	/// <summary>
	/// Short helpers of the Controller: each makes the one call it is named by.
	/// </summary>
	public partial class Controller : ObservableObject
	{
		// The Robot link.
		private bool IsRobotAvailable(RobotLink link) { return link.Connect(); }
		/// <summary>
		/// Brings the Robot application to view through the link.
		/// </summary>
		private static void ShowApplication(RobotLink link) { link.ShowApplication(); }
		private static void ReadNodeCoordinates(RobotLink link) { link.ReadNodeCoordinates(); }
		private static void ResetModel(RobotLink link) { link.ClearData(); }
		/// <summary>
		/// Unlike ResetModel, this also empties the collected node and object numbers, so no stale
		/// number outlives the cleared link data.
		/// </summary>
		private void ClearData() { robotLink.ClearData(); nodeNumbers.Clear(); objectNumbers.Clear(); }
		private static string GetDescription(RobotLink link) { return link.GetDescription(); }
		private static string GetFirstNodeText(RobotLink link) { return link.GetFirstNodeText(); }
		/// <summary>
		/// The text of two nodes is the link's distance text.
		/// </summary>
		private static string GetTwoNodesText(RobotLink link) { return link.GetDistanceText(); }
		private static string GetObjectExtentsText(RobotLink link, int objectNumber) { return link.GetExtentsText(objectNumber); }
		private static double GetPanelDistance(RobotLink link, int first, int second) { return link.GetPanelDistance(first, second); }
		private static void CreateWindowGuide(RobotLink link) { link.createWindowGuide(); }
		private static void DeleteNodes(RobotLink link) { link.DeleteCollectedNodes(); }
		private static void ReadLowestPoints(RobotLink link, int id) { link.CollectBottomPoints(id); }
		private static void DeleteObject(RobotLink link, int id) { link.DeleteObject(id); }
		private static bool CaseExists(RobotLink link, int caseNumber) { return link.CaseExists(caseNumber); }
		private static void SelectAxisGrid(RobotLink link, int gridIndex) { link.SelectGrid(gridIndex); }
		private static double GetAxisPosition(RobotLink link) { return link.GetAxisPosition(); }
		private static string GetSimpleCasesText(RobotLink link) { return link.GetSimpleCasesText(); }
		private static bool AreSimpleCases(RobotLink link, string cases) { return link.AreSimpleCases(cases); }
		private static bool CreateWallWindow(RobotLink link, double level, double height) { return link.createWallWindow(level, height); }
		/// <summary>
		/// A door is made as a projected panel step of the given height on the given panel; the
		/// result tells whether it was created.
		/// </summary>
		private static bool CreateDoor(RobotLink link, double height, int panel) { return link.CreateProjectedPanelStep(height, panel); }
		private bool AlwaysTrue() { return RobotLink.AlwaysTrue(); }
		private bool AlwaysFalse() { return RobotLink.AlwaysFalse(); }

		// The worker and the window.
		private static void StartWorker(BackgroundWorker backgroundWorker) { backgroundWorker.RunWorkerAsync(); }
		/// <summary>
		/// Only this overload returns the button the user chose; the others below discard it.
		/// </summary>
		private static MessageBoxResult ShowMessage(string text, string caption, MessageBoxButton button, MessageBoxImage image) { return MessageBox.Show(text, caption, button, image); }
		/// <summary>
		/// No icon is given, so the error box shows only the text, the caption and OK.
		/// </summary>
		private static void ShowError(string text, string caption) { MessageBox.Show(text, caption); }
		private static void ShowMessage(string text) { MessageBox.Show(text); }

		// Values.
		private static string GetMessage(Exception exception) { return exception.Message; }
		private static int GetLength(string text) { return StringHelpers.GetLength(text); }
		private static object Concat(string text, string separator, int number) { return StringHelpers.Concat3(text, separator, number); }
		/// <summary>
		/// Ordinal comparison: two nulls count as equal, and null differs from any string, even an
		/// empty one.
		/// </summary>
		private static bool Differs(string first, string second) { return first != second; }
		private static int Count(List<int> list) { return list.Count; }
		/// <summary>
		/// Clears the list in place, so every holder of this list sees it empty; the same holds for
		/// the two below.
		/// </summary>
		private static void ResetIds(List<int> list) { list.Clear(); }
		private static void ResetValues(List<double> list) { list.Clear(); }
		private static void ResetPanels(List<GPanel> list) { list.Clear(); }
		private static int GetCaseNumber(LoadCase loadCase) { return loadCase.Nr; }
		/// <summary>
		/// False while no worker exists, so code run outside a worker never stops early.
		/// </summary>
		private bool IsCancelled() { return worker != null && worker.CancellationPending; }

		// Texts of the messages and the status line.
		private string RobotUnavailableText() { return Lang.sNoOpenRobot; }
		/// <summary>
		/// These messages come from the language resources; the ones from NodesListErrorText on
		/// come from Strings by id.
		/// </summary>
		private static string NoSelectionText() { return Lang.sNoSelection; }
		private static string NodesListErrorText() { return Lang.sErNodesList; }
		private static string PanelListErrorText() { return Lang.sErPanelList; }
		private static string LoadsCopiedText() { return Strings.Get(44100); }
		private static string va() { return Strings.Get(44102); }
		private static string StabStartText() { return Strings.Get(44104); }
		private static string vh() { return Strings.Get(44106); }
		private static string BarsListErrorText() { return Strings.Get(44108); }
		private static string vl() { return Strings.Get(44110); }
		private static string StartText() { return Strings.Get(44112); }
		private static string NodePanelDistanceText() { return Strings.Get(44114); }
		private static string NotParallelText() { return Strings.Get(44116); }
		private static string vr() { return Strings.Get(44118); }
		private static string PerimeterText() { return Strings.Get(44120); }
		private static string AreaText() { return Strings.Get(44122); }
		private static string WindowsCreatedText() { return Strings.Get(44124); }
		private static string NodesDeletedText() { return Strings.Get(44126); }
		private static string WindowsNotCreatedText() { return Strings.Get(44128); }
		private static string DoorNotCreatedText() { return Strings.Get(44130); }
		private static string DoorCreatedText() { return Strings.Get(44132); }
		private static string NotANumberText() { return Strings.Get(44134); }
		private static string NoCaseText() { return Strings.Get(44136); }
		private static string wc() { return Strings.Get(44138); }
		private static string wd() { return Strings.Get(44140); }
		private static string CasesErrorText() { return Strings.Get(44142); }
		private static string ThicknessListErrorText() { return Strings.Get(44144); }
		private static string LoadCasesErrorText() { return Strings.Get(44146); }
	}
}
