using DocuBoard.Inventory.Common.Application;
using Xunit;

namespace DocuBoard.Tests.Inventory
{
    /// <summary>
    /// The software inventory marks a program as 64-bit from its display name when the reader could
    /// not tell; an x86 marker wins over an x64 one.
    /// </summary>
    public class InstalledSoftwareRulesTests
    {
        [Theory]
        [InlineData("Microsoft Visual C++ 2022 Redistributable (X64) - 14.38", true)]
        [InlineData("Python 3.12.1 Core Interpreter (64-bit)", true)]
        [InlineData("Cisco_AnyConnect_amd64", true)]
        [InlineData("Microsoft Visual C++ 2022 Redistributable (x86) - 14.38", false)]
        [InlineData("Tool x64 Setup x86", false)]
        [InlineData("Notepad++", false)]
        public void Display_name_markers_decide_the_64_bit_flag(string displayName, bool is64Bit)
        {
            Assert.Equal(is64Bit, InstalledSoftwareHelper.ContainsSoftwareString64Bit(displayName));
        }
    }
}
