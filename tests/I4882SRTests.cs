/*
 * Tests I4882.IdentifyCommand, which splits a line of 488.2 common commands at semicolons into the
 * internal command names the kernel acts on, and reports the query type through a ref argument.
 * Identify turns the returned ArrayList of byte arrays into strings.
 */
using System.Collections;
using System.Text;
using I4882SR;
using TPGEUtilities;
using Xunit;

namespace Tests
{
    public class I4882SRTests
    {
        static string[] Identify(string line, out eRGSTypeOfQuery query)
        {
            query = eRGSTypeOfQuery.Command;
            // query starts at Command. The call changes it to query when the line holds queries,
            // and to not_applicable for settings only.
            ArrayList list = new I4882().IdentifyCommand(Encoding.ASCII.GetBytes(line), ref query);
            string[] result = new string[list.Count];
            for (int i = 0; i < list.Count; i++) result[i] = Encoding.ASCII.GetString((byte[])list[i]);
            return result;
        }

        [Fact]
        public void CommonQueries_AreIdentifiedAndMarkedAsQuery()
        {
            eRGSTypeOfQuery query;
            // Lower case, spaces after a semicolon and a trailing semicolon are all accepted.
            Assert.Equal(new[] { "IDENTIFICATION", "CLSESREXECERROR", "ESRQUERY", "SREQUERY" }, Identify("*idn?; *CLS;*ESR?;*SRE?;", out query));
            Assert.Equal(eRGSTypeOfQuery.query, query);
        }

        [Fact]
        public void EnableRegisters_TakeHexValueAndAreNoQuery()
        {
            eRGSTypeOfQuery query;
            // The values are read as hexadecimal and passed on in decimal: 10 becomes 16, FF
            // becomes 255.
            Assert.Equal(new[] { "ESE 16", "SRE 255" }, Identify("*ESE 10;*SRE FF", out query));
            Assert.Equal(eRGSTypeOfQuery.not_applicable, query);
        }

        [Fact]
        public void BadValues_AreAnsweredWithTheirErrorText()
        {
            eRGSTypeOfQuery query;
            // Hex 100 is 256, which is more than a byte holds, so it is out of range. XY is not
            // hex. *RST gives NODECODE. Each error stays with its own command and the rest of the
            // line is still decoded.
            Assert.Equal(new[] { "ACKCMDERROR <*ESE 100> Out of Range.", "ACKCMDERROR <*SRE XY> Invalid Value.", "NODECODE" },
                Identify("*ESE 100;*SRE XY;*RST", out query));
        }
    }
}
