<%@ Application Language="C#" %>
<script runat="server">
    // The larger program's login set the centre; here it is web.config's appSetting centerid
    void Session_Start(object sender, EventArgs e)
    {
        Session["centerid"] = System.Configuration.ConfigurationManager.AppSettings["centerid"];
    }
</script>
