/*
 * Parses each command-line argument as an SMID and prints its library, id, rebuilt SMID and BigID.
 * It then prints the parsed SMIDs grouped by library, and arguments that fail to parse are
 * reported and skipped.
 */
using System;
using System.Collections.Generic;
using SMLite.Methods;

namespace SMLite.Example
{
    class Program
    {
        /// <summary>
        /// Разбирает SMID из аргументов и группирует их по библиотекам
        /// </summary>
        static void Main(string[] args)
        {
            var smids = new List<ulong>();

            foreach (var arg in args)
            {
                var libID = SMConcept.SMIDToLibID(arg);
                if (libID == null)
                {
                    Console.WriteLine($"'{arg}' is not an SMID");
                    continue;
                }

                // The numeric SMID is rebuilt from the parsed parts, so the grouping step receives
                // numbers instead of raw argument strings.
                var smid = SMConcept.LibIDToSMID(libID.lib, libID.id);
                smids.Add(smid);
                Console.WriteLine($"{arg}: lib {libID.lib}, id {libID.id}, SMID {smid}, BigID {SMConcept.SMIDToBigID(smid)}");
            }

            foreach (var group in SMConcept.SMIDsToDictionaryLibIDs(smids))
                Console.WriteLine($"lib {group.Key}: {string.Join(", ", group.Value)}");
        }
    }
}
