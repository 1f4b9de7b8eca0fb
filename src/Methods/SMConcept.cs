/*
 * Converts SM identifiers, packed as id times 10000 plus a library number, into library and id
 * pairs and back. It also converts them into a BigID packing that puts the library in the higher
 * decimal digits. SMIDToBigID unpacks with ParseSMID and repacks with GetBigID, and the grouping
 * method unpacks each SMID with SMIDToLibID.
 */
using System.Collections.Generic;
using UMKBNeedStuff;
using SMLite.Models;

namespace SMLite.Methods
{
    public class SMConcept
    {
        /// <summary>
        /// The low four decimal digits of an SMID hold the library, so a library number must be
        /// below 10000.
        /// </summary>
        const int DifULongID = 10000;
        public const ulong BigIDShifdt = 10000_000;

        #region Конвертация SM

        public static LibID SMIDToLibID(string smid)
        {
            // Text that isn't an unsigned integer yields null rather than an exception.
            return ulong.TryParse(smid, out ulong value) ? SMIDToLibID(value) : null;
        }

        /// <summary>
        /// Конвертация SM в LibID
        /// </summary>
        public static LibID SMIDToLibID(ulong smid)
        {
            // Example: 1234560007 gives id 123456 and lib 7.
            return new LibID
            {
                id = (uint)(smid / DifULongID),
                lib = (ushort)(smid % DifULongID)
            };
        }

        public static ulong LibIDToSMID(string lib_B, LibID libID)
        {
            return (ulong)libID.id * DifULongID + libID.lib;
        }

        public static ulong LibIDToSMID(ushort lib, uint id)
        {
            // Casting to ulong before multiplying keeps id times 10000 from wrapping in 32-bit
            // arithmetic.
            return id * (ulong)DifULongID + lib;
        }

        public static ulong SMIDToBigID(ulong smid)
        {
            var (lib_u, id_i) = ParseSMID(smid);
            return GetBigID(lib_u, id_i);
        }

        public static ulong GetBigID(ushort lib, uint id)
        {
            // Example: lib 7 and id 123456 give 70123456.
            return lib * BigIDShifdt + id;
        }

        /// <summary>
        /// Конвертация SM в LibID
        /// </summary>
        public static (ushort, uint) ParseSMID(ulong value)
        {
            var id = (uint)(value / DifULongID);
            var lib = (ushort)(value - (ulong)id * DifULongID);
            
            return (lib, id);
        }

        #endregion

        /// <summary>
        /// Преобразует список SMID в словарь пар LibID (сгруппированы по библиотекам)
        /// </summary>
        public static Dictionary<ushort, List<uint>> SMIDsToDictionaryLibIDs(List<ulong> smids)
        {
            var result = new Dictionary<ushort, List<uint>>();

            foreach (var smid in smids)
            {
                var libids = SMIDToLibID(smid);

                // Ids keep their first-seen order within each library and repeats are skipped; an
                // empty input list gives an empty dictionary.
                if (result.TryGetValue(libids.lib, out var idList))
                {
                    if (!idList.Contains(libids.id)) //нет такого id
                        result[libids.lib].Add(libids.id);
                }
                else
                {
                    result.Add(libids.lib, new List<uint> { libids.id });
                }
            }

            return result;
        }
    }
}
