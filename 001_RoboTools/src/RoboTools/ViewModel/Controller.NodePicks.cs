using System;
using System.Windows;
using RoboTools.Model;

namespace RoboTools.ViewModel
{
    public partial class Controller : ObservableObject
    {
        #region EventHandlers

        /// <summary>
        /// Reads the selection in kontury mode into _BaseElements. Only a true return raises a
        /// change notification. A false return leaves the field as GetSelection left it and raises
        /// nothing, unlike the node handlers below, which reset their field to empty.
        /// </summary>
        private void SelectBaseElements()
        {
            // The link's collected data is cleared before the check, so nothing from an earlier
            // read is left.
            robotLink.ClearData();
            if (!IsRobotAvailable(robotLink))
            {
                MessageBox.Show(RobotUnavailableText(), Strings.Get(42494), MessageBoxButton.OK, MessageBoxImage.Hand);
                StatusLeft = Strings.Get(42516);
                return;
            }
            if (robotLink.GetSelection(ref _BaseElements, roboSelectionMode.kontury))
            {
                RaisePropertyChangedEvent(Strings.Get(42522));
            }
        }

        private void SelectFitElements()
        {
            // The model and both result strings are reset before the availability check. If the
            // check fails, the fields are already empty but no change notification is raised for
            // them.
            ResetModel(robotLink);
            _FitNodes = "";
            _FitPanels = "";
            if (!IsRobotAvailable(robotLink))
            {
                MessageBox.Show(RobotUnavailableText(), Strings.Get(42550), MessageBoxButton.OK, MessageBoxImage.Hand);
                StatusLeft = Strings.Get(42572);
                return;
            }
            // The return values of these two reads are ignored. Whatever each read leaves in
            // _FitPanels and _FitNodes is kept, and the bar-derived nodes below are appended after
            // the directly selected nodes.
            robotLink.GetSelection(ref _FitPanels, roboSelectionMode.kontury);
            robotLink.GetSelection(ref _FitNodes, roboSelectionMode.wezly);
            string bars = "";
            robotLink.GetSelection(ref bars, roboSelectionMode.prety);
            // The bar string is converted to numbers only when it is non-empty, and nodes are
            // added only when that conversion returns true. Otherwise _FitNodes holds just the
            // directly selected nodes.
            if (bars.Length > 0 && robotLink.GetObjectNumbers(bars, ref barNumbers))
            {
                // The node list is reused between calls, so it is cleared before the bar-to-node call
                // fills it; otherwise nodes from an earlier read would be appended again.
                nodeNumbers.Clear();
                robotLink.GetNodesOfBars(ref nodeNumbers, ref barNumbers);
                foreach (int node in nodeNumbers)
                {
                    // Each node is appended with the separator text in front. If no nodes were
                    // selected directly and the bars give nodes 3 and 7, _FitNodes becomes
                    // separator+"3"+separator+"7", so it starts with the separator.
                    _FitNodes = _FitNodes + Strings.Get(42578) + node;
                }
            }
            // Both notifications are raised whether or not any bar nodes were added.
            RaisePropertyChangedEvent(Strings.Get(42584));
            RaisePropertyChangedEvent(Strings.Get(42606));
        }

        private void SelectWindowsNodes()
        {
            if (!IsRobotAvailable(robotLink))
            {
                MessageBox.Show(RobotUnavailableText(), Strings.Get(42692), MessageBoxButton.OK, MessageBoxImage.Hand);
                StatusLeft = Strings.Get(42714);
                return;
            }
            // A false return resets the field to empty, so no earlier or partial value stays. The
            // notification below is raised in both cases.
            if (!robotLink.GetSelection(ref _WallWindowsNodes, roboSelectionMode.wezly))
            {
                _WallWindowsNodes = "";
            }
            RaisePropertyChangedEvent(Strings.Get(42720));
        }

        private void SelectDoorsNodes()
        {
            if (!IsRobotAvailable(robotLink))
            {
                MessageBox.Show(RobotUnavailableText(), Strings.Get(42756), MessageBoxButton.OK, MessageBoxImage.Hand);
                StatusLeft = Strings.Get(42778);
                return;
            }
            if (!robotLink.GetSelection(ref _WallDoorsNodes, roboSelectionMode.wezly))
            {
                _WallDoorsNodes = "";
            }
            RaisePropertyChangedEvent(Strings.Get(42784));
        }

        private void SelectDropCapsNodes()
        {
            if (!IsRobotAvailable(robotLink))
            {
                MessageBox.Show(RobotUnavailableText(), Strings.Get(42816), MessageBoxButton.OK, MessageBoxImage.Hand);
                // Unlike the other handlers, this path returns without setting StatusLeft.
                return;
            }
            if (!robotLink.GetSelection(ref _DropCapsNodes, roboSelectionMode.wezly))
            {
                _DropCapsNodes = "";
            }
            RaisePropertyChangedEvent(Strings.Get(42838));
        }

        private void SelectSurfNodes()
        {
            // Like the other handlers, this one connects first: the selection is read through the
            // structure that only the connection sets.
            if (!IsRobotAvailable(robotLink))
            {
                MessageBox.Show(RobotUnavailableText(), Strings.Get(42868), MessageBoxButton.OK, MessageBoxImage.Hand);
                StatusLeft = Strings.Get(42890);
                return;
            }
            if (!robotLink.GetSelection(ref _SurfNodes, roboSelectionMode.wezly))
            {
                _SurfNodes = "";
            }
            RaisePropertyChangedEvent(Strings.Get(42896));
        }

        private void SelectCoordNodes()
        {
            if (!IsRobotAvailable(robotLink))
            {
                MessageBox.Show(RobotUnavailableText(), Strings.Get(42918), MessageBoxButton.OK, MessageBoxImage.Hand);
                StatusLeft = Strings.Get(42940);
                return;
            }
            // Nodes are first read directly, as in the other node handlers, with a failed read
            // giving an empty string. Nodes of any selected bars are then appended, as in
            // SelectFitElements, but without ResetModel beforehand.
            if (!robotLink.GetSelection(ref _CoordNodes, roboSelectionMode.wezly))
            {
                _CoordNodes = "";
            }
            string bars = "";
            robotLink.GetSelection(ref bars, roboSelectionMode.prety);
            if (bars.Length > 0 && robotLink.GetObjectNumbers(bars, ref barNumbers))
            {
                nodeNumbers.Clear();
                robotLink.GetNodesOfBars(ref nodeNumbers, ref barNumbers);
                foreach (int node in nodeNumbers)
                {
                    // The separator goes before every bar node. When the direct read was empty or
                    // failed, the result starts with the separator: bar nodes 4 and 9 give
                    // separator+"4"+separator+"9".
                    _CoordNodes = _CoordNodes + Strings.Get(42946) + node;
                }
            }
            RaisePropertyChangedEvent(Strings.Get(42952));
        }

        #endregion
    }
}
