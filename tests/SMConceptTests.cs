/*
 * Unit tests set the expected splitting, joining, BigID and grouping behaviour of SMConcept's SMID
 * helpers.
 */
using System.Collections.Generic;
using SMLite.Methods;
using Xunit;

namespace SMLite.Tests
{
    public class SMConceptTests
    {
        [Fact]
        public void SplitsSMIDIntoLibraryAndId()
        {
            // The last four decimal digits are expected to be the library and the leading digits
            // the id, so 1234567 gives lib 4567 and id 123.
            var libID = SMConcept.SMIDToLibID("1234567");
            Assert.Equal((ushort)4567, libID.lib);
            Assert.Equal(123u, libID.id);
            Assert.Equal(((ushort)4567, 123u), SMConcept.ParseSMID(1234567));
            Assert.Null(SMConcept.SMIDToLibID(""));
            Assert.Null(SMConcept.SMIDToLibID("abc"));
        }

        [Fact]
        public void JoinsLibraryAndIdBackIntoSMID()
        {
            // The largest library and id values must survive a join followed by a split.
            var smid = SMConcept.LibIDToSMID(9999, uint.MaxValue);
            var libID = SMConcept.SMIDToLibID(smid);
            Assert.Equal((ushort)9999, libID.lib);
            Assert.Equal(uint.MaxValue, libID.id);
            Assert.Equal(smid, SMConcept.LibIDToSMID(null, libID));
        }

        [Fact]
        public void MakesBigIDWithLibraryInHighPart()
        {
            // Lib 5 and id 42 give 5 × 10,000,000 + 42 = 50000042.
            Assert.Equal(50000042ul, SMConcept.SMIDToBigID(420005));
            Assert.Equal(50000042ul, SMConcept.GetBigID(5, 42));
        }

        [Fact]
        public void GroupsSMIDsByLibraryKeepingEachIdOnce()
        {
            // 9990004567 splits into lib 4567 and id 999000, and the repeated 1234567 must be
            // listed only once.
            var groups = SMConcept.SMIDsToDictionaryLibIDs(new List<ulong> { 1234567, 420005, 1234567, 9990004567 });
            Assert.Equal(new List<uint> { 123, 999000 }, groups[4567]);
            Assert.Equal(new List<uint> { 42 }, groups[5]);
            Assert.Equal(2, groups.Count);
        }
    }
}
