/*
 * Searches and edits the load cases of the structure held in the shared structure field, walking
 * every case and, for simple cases, every load record by index from 1 to the count. CaseExists
 * only reports whether a case number is present. The two Add methods find records whose selection
 * holds a given object number and add each target number to that record's selection, so the
 * targets pick up the same loads. One matches by parsing the selection text, the other by asking
 * the selection directly. When CopyNodeLoads is true, both limit changes to node-force records.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using RobotOM;

namespace RoboTools.RobotApi
{
    partial class RobotLink
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool CaseExists(int caseNumber)
        {
            IRobotCaseServer caseServer = structure.Cases;
            IRobotCaseCollection cases = caseServer.GetAll();
            int caseCount = GetCaseCount(cases);
            // Case indices run from 1 to the count inclusive; the result is true at the first case
            // whose number matches, and false when none does, including when there are no cases.
            for (int caseIndex = 1; caseIndex <= caseCount; caseIndex++)
            {
                IRobotCase robotCase = (IRobotCase)cases.Get(caseIndex);
                if (GetNumberOfCase(robotCase) == caseNumber)
                {
                    return true;
                }
            }
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddTargetsToLoadRecordsOfSource(int sourceNr, ref List<int> targets)
        {
            // This list is reused for every record, and ClearNumbers runs on it before each parse
            // so that a match reflects only the current record.
            List<int> recordObjects = new List<int>();
            IRobotCaseServer caseServer = structure.Cases;
            IRobotCaseCollection cases = caseServer.GetAll();
            int caseCount = GetCaseCount(cases);
            for (int caseIndex = 1; caseIndex <= caseCount; caseIndex++)
            {
                IRobotCase robotCase = (IRobotCase)cases.Get(caseIndex);
                if (GetCaseType(robotCase) == IRobotCaseType.I_CT_SIMPLE)
                {
                    IRobotSimpleCase simpleCase = (IRobotSimpleCase)cases.Get(caseIndex);
                    int recordCount = GetRecordCount(simpleCase.Records);
                    for (int recordIndex = 1; recordIndex <= recordCount; recordIndex++)
                    {
                        ClearNumbers(recordObjects);
                        IRobotLoadRecord record = simpleCase.Records.Get(recordIndex);
                        RobotSelection selection = record.Objects;
                        IRobotLoadRecordType recordType = GetRecordType(record);
                        // Node-force selections are parsed with GetNodeNumbers, and all other
                        // record types with GetObjectNumbers.
                        if (recordType == IRobotLoadRecordType.I_LRT_NODE_FORCE)
                        {
                            GetNodeNumbers(selection.ToText(), ref recordObjects);
                        }
                        else
                        {
                            GetObjectNumbers(selection.ToText(), ref recordObjects);
                        }
                        if (!recordObjects.Exists(objectNumber => objectNumber == sourceNr))
                        {
                            continue;
                        }
                        // With CopyNodeLoads set, a record that holds the source but is not a node
                        // force is left unchanged.
                        if (CopyNodeLoads && recordType != IRobotLoadRecordType.I_LRT_NODE_FORCE)
                        {
                            continue;
                        }
                        // Example: with sourceNr 5 and targets 12 and 13, a record whose selection
                        // lists 5 gets 12 and 13 added, while records not listing 5 were skipped
                        // above.
                        foreach (int target in targets)
                        {
                            record.Objects.AddOne(target);
                        }
                    }
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddTargetsToLoadRecordsContaining(int objectNumber, ref List<int> targets)
        {
            IRobotCaseServer caseServer = structure.Cases;
            IRobotCaseCollection cases = caseServer.GetAll();
            int caseCount = GetCaseCount(cases);
            for (int caseIndex = 1; caseIndex <= caseCount; caseIndex++)
            {
                IRobotCase robotCase = (IRobotCase)cases.Get(caseIndex);
                if (GetCaseType(robotCase) == IRobotCaseType.I_CT_SIMPLE)
                {
                    IRobotSimpleCase simpleCase = (IRobotSimpleCase)cases.Get(caseIndex);
                    int recordCount = GetRecordCount(simpleCase.Records);
                    for (int recordIndex = 1; recordIndex <= recordCount; recordIndex++)
                    {
                        IRobotLoadRecord record = simpleCase.Records.Get(recordIndex);
                        RobotSelection selection = record.Objects;
                        IRobotLoadRecordType recordType = GetRecordType(record);
                        // Membership is checked on the selection itself rather than by parsing its
                        // text into a number list.
                        if (!selection.Contains(objectNumber))
                        {
                            continue;
                        }
                        if (CopyNodeLoads && recordType != IRobotLoadRecordType.I_LRT_NODE_FORCE)
                        {
                            continue;
                        }
                        foreach (int target in targets)
                        {
                            record.Objects.AddOne(target);
                        }
                    }
                }
            }
        }
    }
}
