/*
 * Writes each load entry of a list of GWLoad items into Robot load cases, either as linear loads
 * on the item's element edges or as node forces on a new node at the item's plan midpoint. Both
 * methods check a flag first and do nothing if it is false. They then filter the same way:
 * OnlyCompressiveLoads drops entries whose nyy is not negative, and OnlyVerticalLoads writes only
 * the nyy value.
 */
#pragma warning disable
using RoboTools.Model;
using RobotOM;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace RoboTools.RobotApi
{
    internal partial class RobotLink
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CreateLineLoads(ref List<GWLoad> gwLoads)
        {
            // Returns before touching the model when the flag lookup is false.
            if (!Obfuscator.StringTable.GetFlag(684))
            {
                return;
            }

            foreach (GWLoad lineLoad in gwLoads)
            {
                IRobotCaseServer cases = this.RobotApp.Project.Structure.Cases;
                foreach (LineLoads lineLoads in lineLoad.Loads)
                {
                    // Zero counts as non-compressive, so an nyy of 0.0 is skipped as well.
                    if (this.OnlyCompressiveLoads && lineLoads.nyy >= 0.0)
                    {
                        continue;
                    }

                    // lcnr selects the case by number, and the result is cast to a simple case, so
                    // it must be one.
                    IRobotSimpleCase robotSimpleCase = (IRobotSimpleCase)cases.Get(lineLoads.lcnr);
                    RobotLoadRecord robotLoadRecord = (RobotLoadRecord)robotSimpleCase.Records.Create(IRobotLoadRecordType.I_LRT_LINEAR_ON_EDGES);
                    robotLoadRecord.Objects.AddOne(lineLoad.elementNr);
                    // Values are scaled by 1000, so an nyy of -2.5 is written as -2500.
                    robotLoadRecord.SetValue(2, lineLoads.nyy * 1000.0);
                    if (!this.OnlyVerticalLoads)
                    {
                        robotLoadRecord.SetValue(3, lineLoads.myy * 1000.0);
                        robotLoadRecord.SetValue(1, lineLoads.vzz * 1000.0);
                    }
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CreateMidpointNodeLoads(ref List<GWLoad> gwLoads)
        {
            if (!Obfuscator.StringTable.GetFlag(688))
            {
                return;
            }

            foreach (GWLoad lineLoad in gwLoads)
            {
                // One new node is made per GWLoad, so each item adds a node even when all its
                // entries are filtered out.
                int nodeNumber = GetFreeNodeNumber(this.structure.Nodes);
                this.structure.Nodes.Create(nodeNumber, 0.5 * (lineLoad.Start.X + lineLoad.End.X), 0.5 * (lineLoad.Start.Y + lineLoad.End.Y), lineLoad.Start.Z);
                // Uses plan length only and ignores the Z difference. For example, Start (0,0) and
                // End (3,4) give a length of 5 and a midpoint of (1.5,2).
                double length = Sqrt(Pow(lineLoad.End.X - lineLoad.Start.X, 2.0) + Pow(lineLoad.End.Y - lineLoad.Start.Y, 2.0));
                IRobotCaseServer cases = this.RobotApp.Project.Structure.Cases;
                foreach (LineLoads lineLoads in lineLoad.Loads)
                {
                    if (this.OnlyCompressiveLoads && lineLoads.nyy >= 0.0)
                    {
                        continue;
                    }

                    IRobotSimpleCase robotSimpleCase = (IRobotSimpleCase)cases.Get(lineLoads.lcnr);
                    RobotLoadRecord robotLoadRecord = (RobotLoadRecord)robotSimpleCase.Records.Create(IRobotLoadRecordType.I_LRT_NODE_FORCE);
                    robotLoadRecord.Objects.AddOne(nodeNumber);
                    // The per-length value times the length gives a total force: an nyy of -2 over
                    // a length of 5 gives -10000.
                    robotLoadRecord.SetValue(2, lineLoads.nyy * 1000.0 * length);
                    if (!this.OnlyVerticalLoads)
                    {
                        robotLoadRecord.SetValue(0, lineLoads.vzz * 1000.0 * length * lineLoad.normal.X);
                        robotLoadRecord.SetValue(1, lineLoads.vzz * 1000.0 * length * lineLoad.normal.Y);
                        // The moment is split by the normal and its sign is flipped, with normal.Y
                        // feeding index 3 and normal.X feeding index 4.
                        robotLoadRecord.SetValue(3, lineLoads.myy * -1000.0 * length * lineLoad.normal.Y);
                        robotLoadRecord.SetValue(4, lineLoads.myy * -1000.0 * length * lineLoad.normal.X);
                    }
                }
            }
        }
    }
}
