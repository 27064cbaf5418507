using System.Windows.Forms;
using salesperson;
using Xunit;

public class DbaseTests
{
    [Fact]
    public void MsgKindsShowTheirTextAndAreClosed()
    {
        using (var boxes = new MessageBoxes())
        {
            dbase.msg("Saved.", "Success", 1);
            dbase.msg("Bad input.", "Invalid Operation", dbase.MessageType.warning);
            Assert.Equal(new[] { "Saved.", "Bad input." }, boxes.Texts);
            Assert.Equal("Invalid Operation", boxes.Captions[1]);
        }
    }
}
