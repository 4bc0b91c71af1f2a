/*
 * Checks the ini helper against a file with a random name. A missing key returns the default, and
 * key lookup ignores case. A null value removes one key, and a null key removes the whole section
 * while other sections stay.
 */
using System;
using System.IO;
using priroza;
using Xunit;

public class IniFileTests
{
    [Fact]
    public void Values_are_written_read_back_and_removed_through_the_ini_functions()
    {
        string name = "test_" + Guid.NewGuid().ToString("N") + ".ini";
        IniFile ini = new IniFile();
        ini.SetFileName(name);
        try
        {
            Assert.Equal("def", ini.GetIniString("Machine1", "Type", "def"));
            ini.SetIniString("Machine1", "Type", "SR23");
            ini.SetIniString("Machine1", "Disp", "Oven");
            ini.SetIniString("Machine2", "Type", "FP23");
            Assert.Equal("SR23", ini.GetIniString("Machine1", "type", ""));

            ini.SetIniString("Machine1", "Disp", null);
            Assert.Equal("", ini.GetIniString("Machine1", "Disp", ""));
            Assert.Equal("SR23", ini.GetIniString("Machine1", "Type", ""));

            ini.SetIniString("Machine1", null, null);
            Assert.Equal("", ini.GetIniString("Machine1", "Type", ""));
            Assert.Equal("FP23", ini.GetIniString("Machine2", "Type", ""));
        }
        finally
        {
            // Runs even when an assertion fails, so no test file is left behind.
            ini.DeleteFile();
        }
    }
}
