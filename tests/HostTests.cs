/*
 * Drives the game through its console host. In the first test, typed lines on standard input play
 * the game, and reaching the end of input saves to the file named by the first argument. In the
 * second, a handler that throws is printed as an error line, and later commands still run.
 */
using System;
using System.IO;
using Xunit;

public class HostTests
{
    [Fact]
    public void TypedInputPlaysTheGameAndTheEndOfInputSavesIt()
    {
        // Game.Main is called directly rather than through Play.Open, so the static fields are
        // reset here first.
        Play.Fresh();
        string file = Path.GetTempFileName();
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        Console.SetIn(new StringReader("wait 1\nTextEvt.ShowTalkText\nwait 2\nlook\n"));
        Game.Main(new[] { file });
        Assert.Contains("scene: Main", output.ToString());
        // Keeps only the output from the last bare Movebtn line onward, so objects listed earlier
        // can't satisfy the checks below.
        string look = output.ToString().Substring(output.ToString().LastIndexOf("Movebtn" + Environment.NewLine));
        Assert.Contains(Environment.NewLine + "heartNum \"2\"" + Environment.NewLine, look);
        Assert.DoesNotContain(Environment.NewLine + "btn_menu", look);
        Assert.Contains("i\tlike\t1", File.ReadAllText(file));
    }

    [Fact]
    public void AHandlerThatThrowsIsReportedAndTheGameGoesOn()
    {
        // With clock at 0, showItemClock throws, and the next handler must still work.
        Play.Start(("clock", 0));
        Game.Run("TextEvt.showItemClock");
        Assert.Contains("error: TextEvt.showItemClock: IndexOutOfRangeException", Play.output.ToString());
        Play.Run("upgrade.upGlass");
        Assert.Contains("+ btn_shopNo", Play.output.ToString());
    }
}
