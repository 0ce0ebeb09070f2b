/*
 * Checks the model helpers on their own, each test with its own temporary folder named with a
 * fresh Guid, so INI files from different tests never meet. IniSetup is tested as write-then-read
 * on one file, CommFunction on fixed strings with worked results, and DesEncryption as a round
 * trip plus inputs that cannot be decrypted. xUnit makes a new instance per test, so each test
 * gets a new folder, and Dispose deletes it afterwards.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Form_MAIN.Src.Model;
using Xunit;

namespace Form_MAIN.Tests
{
    /// <summary>
    /// IniSetup, CommFunction and DesEncryption, each behaviour on a known input.
    /// </summary>
    public class ModelHelpersTests : IDisposable
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), "ModelHelpersTests_" + Guid.NewGuid().ToString("N"));
        private readonly IniSetup ini = new IniSetup();
        private readonly CommFunction commFunc = new CommFunction();
        private readonly DesEncryption des = new DesEncryption();

        public void Dispose()
        {
            // The folder exists only if a test wrote into it.
            if (Directory.Exists(folder))
            {
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void IniWriteThenReadGivesTrimmedValuesPerSection()
        {
            // The last argument is the default; here the value "TW" is written because it is not
            // empty.
            ini.IniWriteValue("Common", "Language", folder, "Test.ini", "TW", "EN");
            ini.IniWriteValue("Common", "Logo", folder, "Test.ini", "Elredex\r\n", "Elredex\r\n");
            // Trailing CR LF on a value is stripped on read, and the same key name in another
            // section is kept apart.
            ini.IniWriteValue("Ethernet", "Port", folder, "Test.ini", "23\r\n", "23\r\n");
            // Writing an existing key again replaces its value, so Language reads "CN", not "TW".
            ini.IniWriteValue("Common", "Language", folder, "Test.ini", "CN", "EN");

            Assert.Equal("CN", ini.IniReadValue("Common", "Language", folder, "Test.ini"));
            Assert.Equal("Elredex", ini.IniReadValue("Common", "Logo", folder, "Test.ini"));
            Assert.Equal("23", ini.IniReadValue("Ethernet", "Port", folder, "Test.ini"));
        }

        [Fact]
        public void IniWriteOfEmptyValueWritesDefault()
        {
            // null + "\r\n" is just "\r\n", which counts as empty, so the default "Two\r\n" is
            // written and read back trimmed.
            ini.IniWriteValue("SerialPort", "StopBits", folder, "Test.ini", null + "\r\n", "Two\r\n");

            Assert.Equal("Two", ini.IniReadValue("SerialPort", "StopBits", folder, "Test.ini"));
        }

        [Fact]
        public void IniReadOfMissingKeyOrFileGivesEmpty()
        {
            ini.IniWriteValue("Common", "Language", folder, "Test.ini", "TW", "EN");

            // A key absent from its section, a key asked for under the wrong section, and a file
            // that does not exist all give "" rather than null or an exception.
            Assert.Equal("", ini.IniReadValue("Common", "Logo", folder, "Test.ini"));
            Assert.Equal("", ini.IniReadValue("Ethernet", "Language", folder, "Test.ini"));
            Assert.Equal("", ini.IniReadValue("Common", "Language", folder, "Missing.ini"));
        }

        [Fact]
        public void CheckSumIsByteSumAsFourHexDigits()
        {
            // ',' 44 + '1' 49 + ',' 44 + '2' 50 = 187 = 0xBB.
            Assert.Equal("00BB", commFunc.CheckSumFunc(",1,2"));
            // An empty input sums to zero and still gives four digits.
            Assert.Equal("0000", commFunc.CheckSumFunc(""));
        }

        [Fact]
        public void DictionaryValuesMakeOneBracedFrame()
        {
            var dict = new Dictionary<string, string>
            {
                { "str01", "CMD203" },
                { "str02", "2024" },
                { "str10", "" },
                { "str11", "001" },
            };

            // Values are joined with commas in the order added and wrapped in braces; the empty
            // str10 value leaves an empty field between two commas.
            Assert.Equal("{CMD203,2024,,001}", commFunc.DictionaryValueToString(dict));
        }

        [Fact]
        public void HexAndBinaryConvertBothWays()
        {
            // 0x00FF is 255, which is eight ones; leading zero digits of the hex do not appear in
            // the binary.
            Assert.Equal("11111111", commFunc.HexToIntToBinary("00FF"));
            // 10101 in binary is 21, which is 0x15.
            Assert.Equal("15", commFunc.BinaryToIntToHex("10101"));
            Assert.Equal("KL-01", commFunc.HexStr2ASCII("4B4C2D3031"));
            // Separators may be hyphens or spaces, and lowercase hex comes back uppercase in
            // two-digit items.
            Assert.Equal(new[] { "3B", "2C", "0A", "AA", "BB" }, commFunc.StringToHexArray("3b-2c-0a AA BB"));
        }

        [Fact]
        public void DesRoundTripGivesPlainText()
        {
            string cipher = des.DesEncrypt("Pass_123");

            // The cipher must differ from the input, and decrypting it must restore the input
            // exactly.
            Assert.NotEqual("Pass_123", cipher);
            Assert.Equal("Pass_123", des.DesDecrypt(cipher));
        }

        [Fact]
        public void DesDecryptOfUndecryptableTextGivesEmpty()
        {
            // Text that is not base64 and base64 strings that do not decrypt to valid text each
            // give an empty string instead of throwing.
            Assert.Equal("", des.DesDecrypt("not base64!"));
            Assert.Equal("", des.DesDecrypt("UCpdPxEfg9E="));
            Assert.Equal("", des.DesDecrypt("cpH1uzV7nKJuuh7zfGj4um=="));
        }
    }
}
