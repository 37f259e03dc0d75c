/*
 * Wraps calls to the Robot structural model for this part of RobotLink: gathering the lowest
 * definition points of a panel object into the shared Nodes list, deleting nodes, bars and objects
 * by number, and copying panel thickness labels and load cases into collections the caller
 * supplies. CollectBottomPoints and DeleteCollectedNodes share Nodes, so the delete acts on
 * whatever list was last stored there. The list-filling methods append without clearing the passed
 * collection and return true on every path that finishes. Robot collections are read with indices
 * starting at 1.
 */
using System;
using System.Collections;
using System.Windows;
using System.Windows.Media.Media3D;
using RoboTools;
using RoboTools.Model;
using System.Windows.Threading;
using System.Collections.ObjectModel;
using System.Windows.Controls;
using WFormControl = System.Windows.Forms.Control;
using System.Xml.Serialization;
using Microsoft.Win32;
using RobotOM;
using Microsoft.CSharp;
using System.Xaml;

namespace RoboTools.RobotApi
{
    /// <summary>
    /// Менеджер коммуникации с программой фермы Robot Structural Analysis
    /// </summary>
    partial class RobotLink
    {
        /// <summary>
        /// Собирает нижние точки прямоугольника
        /// </summary>
        /// <param name="id">Номер панели</param>
        /// <returns></returns>
        public void CollectBottomPoints(int id)
        {
            RobotObjObject rectangle = (RobotObjObject)structure.Objects.Get(id);
            RobotGeoPoint3D defPoint;
            double minZ;
            // Points up to 0.01 above the lowest Z still count as bottom points, which absorbs
            // small coordinate noise.
            double tolerance = 0.01;
            int pointNumber;
            RobotGeoPoint3DCollection points;
            SNode node;

            // Each call replaces Nodes, so points from an earlier panel are dropped.
            Nodes = new ArrayList();

            pointNumber = rectangle.Main.DefPoints.Count;
            points = rectangle.Main.DefPoints;
            // The first point seeds minZ so the scan compares against a real coordinate rather
            // than an arbitrary start value.
            defPoint = (RobotGeoPoint3D)points.Get(1);
            minZ = defPoint.Z;
            for (int i = 1; i <= pointNumber; i++)
            {
                defPoint = (RobotGeoPoint3D)points.Get(i);
                // minZ becomes the lowest Z of all points.
                if (defPoint.Z < minZ)
                {
                    minZ = defPoint.Z;
                }
            }

            // Example: Z values 0, 0.005 and 3 give minZ 0 and a limit of 0.01, so the first two
            // points are kept and the third is skipped.
            for (int i = 1; i <= pointNumber; i++)
            {
                defPoint = (RobotGeoPoint3D)points.Get(i);
                if (defPoint.Z <= minZ + tolerance)
                {
                    node = new SNode();
                    // Coordinates are rounded to 6 decimals before being stored in the new SNode.
                    node.X = Math.Round(defPoint.X, 6);
                    node.Y = Math.Round(defPoint.Y, 6);
                    node.Z = Math.Round(defPoint.Z, 6);
                    Nodes.Add(node);
                }
            }
        }

        /// <summary>
        /// Удаляет узлы на прямоугольнике
        /// </summary>
        /// <returns></returns>
        public void DeleteCollectedNodes()
        {
            // Deletes by each stored node's nr, so the result depends on what nr holds for the
            // SNode objects currently in Nodes.
            foreach (SNode node in Nodes)
            {
                nodeServer.Delete(node.nr);
            }
        }

        /// <summary>
        /// Удаляет узел по ID
        /// </summary>
        /// <param name="id">Номер узла</param>
        /// <returns></returns>
        public void DeleteNode(int id)
        {
            nodeServer.Delete(id);
        }

        /// <summary>
        /// Удаляет стержень по ID
        /// </summary>
        /// <param name="id">Номер стержня</param>
        /// <returns></returns>
        public void DeleteBar(int id)
        {
            barServer.Delete(id);
        }

        /// <summary>
        /// Удаляет вырезку по ID
        /// </summary>
        /// <param name="id">Номер вырезки</param>
        /// <returns></returns>
        public void DeleteObject(int id)
        {
            structure.Objects.Delete(id);
        }


        /// <summary>
        /// Проверяет, что объект приложения не инициирован
        /// </summary>
        /// <returns></returns>
        public bool IsApplicationMissing()
        {
            // True while RobotApp has not been assigned, letting callers check before using the
            // other methods.
            return RobotApp == null;
        }

        /// <summary>
        /// Подгружает список толщин панели
        /// </summary>
        /// <param name="labels">Список для пополнения</param>
        /// <returns></returns>
        public bool GetThicknessLabels(ref ObservableCollection<string> labels)
        {
            IRobotNamesArray availableThicknesses;
            int thicknessNumber;

            // Asks the model only for labels of the panel thickness type.
            availableThicknesses = structure.Labels.GetAvailableNames(IRobotLabelType.I_LT_PANEL_THICKNESS);
            for (thicknessNumber = 1; thicknessNumber <= availableThicknesses.Count; thicknessNumber++)
            {
                // Names are appended after any items already in labels.
                labels.Add(availableThicknesses.Get(thicknessNumber));
            }

            return true;
        }

        /// <summary>
        /// Заполняет список вариантов загружения
        /// </summary>
        /// <param name="loadCases">Список для пополнения</param>
        /// <param name="addCombinations">Опция на добавление комбинаций нагружений</param>
        /// <returns></returns>
        public bool GetLoadCases(ref ObservableCollection<LoadCase> loadCases, bool addCombinations)
        {
            IRobotCaseServer caseServer;
            IRobotCaseCollection loadCasesR;
            int loadCasesNumber;
            int i;
            IRobotCase lCase;
            LoadCase loadCase;
            IRobotSimpleCase simpleLoadCase;
            IRobotCaseCombination combination;


            caseServer = structure.Cases;
            loadCasesR = caseServer.GetAll();
            loadCasesNumber = loadCasesR.Count;
            for (i = 1; i <= loadCasesNumber; i++)
            {
                lCase = (IRobotCase)loadCasesR.Get(i);
                loadCase = new LoadCase();
                // Each case is checked by type, so a case that is neither simple nor a combination
                // adds nothing.
                if (lCase.Type == IRobotCaseType.I_CT_SIMPLE)
                {
                    simpleLoadCase = (IRobotSimpleCase)lCase;
                    loadCase.Nr = simpleLoadCase.Number;
                    loadCase.Name = simpleLoadCase.Name;
                    loadCase.IsSimple = true;
                    // sgn is false for simple cases and true for combinations, so it tells the two
                    // kinds apart in the filled list.
                    loadCase.sgn = false;
                    loadCases.Add(loadCase);
                }
                else if (lCase.Type == IRobotCaseType.I_CT_COMBINATION)
                {
                    // When combinations are not wanted, the LoadCase built for this entry is
                    // dropped without being added.
                    if (!addCombinations)
                        continue;
                    combination = (IRobotCaseCombination)lCase;
                    loadCase.Nr = combination.Number;
                    loadCase.Name = combination.Name;
                    // IsSimple is not set on this branch, so a combination keeps whatever default
                    // LoadCase gives it.
                    loadCase.sgn = true;
                    loadCases.Add(loadCase);
                }
            }
            // Always true; the return value does not report how many cases were added.
            return true;
        }
    }
}
