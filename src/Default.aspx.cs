/*
 * Lets a center add rooms. On first load it binds the technology checklist and the grid of all
 * rooms. On add it builds a room from the form and the session's center id, saves it, rebinds the
 * grid and clears the form. Without a center id in session it only writes an alert script.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Linq;

public partial class Counsellor_Default : System.Web.UI.Page
{
    Room room = new Room();
     
    protected void Page_Load(object sender, EventArgs e)
    {
        if (Session["centerid"] != null)
        {
            if (!IsPostBack)
            {
                FillTechnoligies();
                FillRooms();
            }
        }
        else
        {
            Response.Write("<script>alert('Your session is expired')</script>");
        }
    }

    private void FillTechnoligies()
    {
        Technology tecObj = new Technology();
        tech.DataSource = tecObj.AllTechnologies();
        tech.DataTextField = "techName";
        tech.DataValueField = "techId";
        tech.DataBind();
    }
    protected void btnAdd_Click(object sender, EventArgs e)
    {
        room.roomName = txtrname.Text;
        // Convert.ToInt16 throws on an empty or non-numeric strength, or one above 32767.
        room.Strength = Convert.ToInt16(txtrstr.Text);
        string techs = "";
        foreach (ListItem item in tech.Items)
        {
            if (item.Selected)
            {
                techs = techs + item.Value + ",";
            }
        }
        // Drops the trailing comma, so checked ids 2 and 5 store "2,5" and none checked stays
        // empty.
        room.supportTech = techs.Length > 0 ? techs.Remove(techs.Length - 1) : techs;
        Center center = new Center();
        center.center_id = Convert.ToInt32(Session["centerid"]);
        room.center = center;
        room.Add();
        // Rebinds the grid so the new room shows in the same response.
        FillRooms();
        Label1.Visible = true;
        Label1.Text = "Room Added...";
        txtrname.Text = "";
        txtrstr.Text = "";
        foreach (ListItem item in tech.Items)
        {
            item.Selected = false;
        }
    }

    
    private void FillRooms()
    {
        GridView1.DataSource = room.AllRooms();
        GridView1.DataBind();

    }
}
