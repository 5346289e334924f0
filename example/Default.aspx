<%@ Page Language="C#" %>
<%@ Register TagPrefix="cc1" Namespace="Interval.Examples.ServerControls" Assembly="Interval.Examples.ServerControls" %>
<script runat="server">
    void Sample_Change(object sender, EventArgs e) {
        Log.Text += "Change: " + Sample.TextBoxText + "<br/>";
    }

    void Sample_Click(object sender, EventArgs e) {
        Log.Text += "Click: " + Sample.TextBoxText + "<br/>";
    }
</script>
<html>
<body>
    <form runat="server">
        <cc1:SampleEventsControl ID="Sample" runat="server" Text="Send" OnChange="Sample_Change" OnClick="Sample_Click"></cc1:SampleEventsControl>
        <p><asp:Label ID="Log" runat="server" EnableViewState="false" /></p>
    </form>
</body>
</html>
