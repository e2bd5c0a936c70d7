/*
 * Checks text lookup by key, with format arguments or a fallback, and that SetControlsText reaches
 * controls nested inside a form.
 */
using System.Windows.Forms;
using TalreRio.SmartBrowser.Mui;
using Xunit;

namespace TalreRio.Tests;

public class SmartBrowserMuiTests
{
    [Fact]
    public void TextsComeFromTheCallersTableWithArgumentsOrDefault()
    {
        Assert.Equal("Hello, Rio", SmartBrowserMui.GetString("textGreeting", ["Rio"]));
        // An unknown key gives an empty string, or the fallback when one is given.
        Assert.Equal("", SmartBrowserMui.GetString("textUnknown", ["Rio"]));
        Assert.Equal("fallback", SmartBrowserMui.GetString("textUnknown", "fallback"));
        Assert.Equal("", SmartBrowserMui.GetString("textUnknown"));
    }

    [Fact]
    public void ControlsOfAFormGetTheirTextsAtAllLevels()
    {
        using var form = new FramingForm();
        var groupBox = new GroupBox { Name = "groupBox", Text = "group" };
        var okButton = new Button { Name = "okButton", Text = "button" };
        var label = new Label { Name = "label", Text = "kept" };
        groupBox.Controls.AddRange([okButton, label]);
        form.Controls.Add(groupBox);

        // The group box and the button inside it get their texts from the table, while the label
        // keeps the text it had.
        SmartBrowserMui.SetControlsText(form);

        Assert.Equal("Framing", groupBox.Text);
        Assert.Equal("OK", okButton.Text);
        Assert.Equal("kept", label.Text);
    }
}

public class FramingForm : Form
{
}
