using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.Services;
using System.Collections.Generic;
using System.Web.Script.Serialization;

public partial class Counsellor_AddBatchSchedule : System.Web.UI.Page
{
    /// <summary>
    /// The page object is created per request, so this Batch instance is not shared between
    /// requests.
    /// </summary>
    Batch btch = new Batch();
    /// <summary>
    /// Assigned only on the first request, not on postbacks. fillBatch reads it, so it must be set
    /// before fillBatch is called.
    /// </summary>
    int centerid;
    protected void Page_Load(object sender, EventArgs e)
    {
        
        if (Session["centerid"] != null)
        {
            if (!IsPostBack)
            {
                // Getting center info like center id
                hdCenterId.Value = Session["centerid"].ToString();
                //get the center info
                centerid = Convert.ToInt32(Session["centerid"].ToString());

                // Check that request contains query string or not
                if (Request.QueryString["batchId"] != null)
                {
                    //if there is query string then get batchId
                    int batchId = Convert.ToInt32(Request.QueryString["batchId"].ToString());
                    //get the batch info and bind to ddl
                    DataTable dt = btch.GetBatchInfo(batchId);
                    ddlBatch.DataSource = dt;
                    ddlBatch.DataTextField = "bacthName";
                    ddlBatch.DataValueField = "BatchId";
                    ddlBatch.DataBind();
                    // Inserted after DataBind because DataBind replaces the item list. The value
                    // "0" marks that no batch is chosen.
                    ddlBatch.Items.Insert(0, new ListItem("Select", "0"));

                    //show message if batch is already scheduled
                    if (dt.Rows[0]["isScheduled"].ToString() == "True")
                    {
                        Label1.Text = "The batch " + dt.Rows[0]["bacthName"].ToString() + "  allready have  schedules.";
                        Label1.Visible = true;
                        // The list stays locked until CHK1, which remains visible in this branch,
                        // re-enables it in CHK1_CheckedChanged.
                        ddlBatch.Enabled = false;
                    }
                    else
                    {
                        // hide the checkbox
                        CHK1.Visible = false;
                    }

                }
                else
                {
                    // hide the checkbox
                    CHK1.Visible = false;
                    // fill the batch within the center
                    
                    fillBatch();
                }
            }

        }
        else
        {
            //pop up message if sesssion expires
            Response.Write("<script>alert('Your Center\\'s session is expired')</script>");
        }
    }
    private void fillBatch()
    {
        ddlBatch.DataSource = btch.GetBatchesRemainigSchedule(centerid);
        ddlBatch.DataTextField = "bacthName";
        ddlBatch.DataValueField = "BatchId";
        ddlBatch.DataBind();
        ddlBatch.Items.Insert(0, new ListItem("Select", "0"));

    }

    protected void btnSave_Click(object sender, EventArgs e)
    {
     
    }

    // Method to get the rooms
    // This method get called from .js file
    [WebMethod]
    public static Room[] getRooms(int centerId)
    {

        Room rm = new Room();
        List<Room> roomInfo = new List<Room>();

        // getting the data for rooms 
        //IN THE PARTICULAR CENTER
        DataRow[] rowCollection = rm.AllRooms().Select("Center=" + centerId);


        Room roomsData;
        foreach (DataRow row in rowCollection)
        {
            roomsData = new Room(); // adding rooms data in a list
            roomsData.roomId = Convert.ToInt32(row["roomId"].ToString());
            roomsData.roomName = row["roomName"].ToString();
            roomsData.supportTech = row["RoomTech"].ToString();
            // Convert.ToInt16 throws OverflowException for values above 32767.
            roomsData.Strength = Convert.ToInt16(row["Strenght"].ToString());
            roomInfo.Add(roomsData);
        }

        // A center with no rooms returns an empty array.
        return roomInfo.ToArray();  // converting list in list of object and return it
    }


    // method to get the batch info
    // this method gets called from .js file
    [WebMethod]
    public static string[] batchInfo(int batchid)
    {

        Batch batch = new Batch();
        DataTable dtBatchInfo = batch.GetBatchInfo(batchid);
        string batchDayS = dtBatchInfo.Rows[0]["batchDays"].ToString();
        // For example, "Mon,Wed,Fri" gives three entries. There is no trimming, so spaces after
        // commas stay in the entries.
        string[] batchDays = batchDayS.Split(',');
        //returning the batch array which contain batch days
        return batchDays;

    }

    // method to SAVE the batchschedule after time and room selection of batch
    // this method gets called from .js file

    [WebMethod]
    public static string SaveData(string batchData)
    {
        JavaScriptSerializer js = new JavaScriptSerializer();
        //Convert the json string into list of batchschedule object
        List<BatchSchedule> scheduleInfo = js.Deserialize<List<BatchSchedule>>(batchData);

        BatchSchedule sch = new BatchSchedule();
        //Save the list using add method
        sch.Add(scheduleInfo);

        // Returned whenever Add returns. An exception from Add reaches the caller instead.
        return "Batch Schedules added successfully";

    }

    // method to check the batch schedule is availaible for that room
    // this method gets called from .js file

    [WebMethod(EnableSession = true)]
    public static string CheckBatchSchdule(string batchInfo)
    {
        JavaScriptSerializer js = new JavaScriptSerializer();
        //Convert the json object to batchschedule object
        BatchSchedule schInfo = js.Deserialize<BatchSchedule>(batchInfo);
        //Call method to check schudule in the session's center
        bool scheduleStatus = schInfo.checkBatchSchedule(schInfo,Convert.ToInt32(HttpContext.Current.Session["centerid"]));
        if (scheduleStatus == true)
        {
            // Callers get the literal strings "Yes" or "No", not a bool.
            return "Yes";
        }
        else
        {
            return "No";
        }

    }
    protected void ddlBatch_SelectedIndexChanged(object sender, EventArgs e)
    {
        int batchId = Convert.ToInt32(ddlBatch.SelectedValue);
        // The "Select" item gives batchId 0, and this row check covers that case.
        if (btch.GetBatchInfo(batchId).Rows.Count > 0)
        {
            string batch = btch.GetBatchInfo(batchId).Rows[0]["batchDays"].ToString();
            string[] batchInfo = batch.Split(',');
            Table tb = new Table();
            for(int i=0;i<batchInfo.Length;i++)
            {
                TableCell tc1 = new TableCell();
                TableCell tc2 = new TableCell();
                TextBox time = new TextBox();
                // This is string concatenation. For example, i=0 gives "txtTime101" and i=2 gives
                // "txtTime121".
                time.ID = "txtTime1" + i + 1;
                tc1.Controls.Add(time);
                DropDownList ddlroom = new DropDownList();
                ddlroom.ID = "ddlroom" + i + 1;
                ddlroom.DataSource = new Room().AllRooms();
                ddlroom.DataTextField = "roomName";
                ddlroom.DataValueField = "roomId";
                ddlroom.DataBind();
                tc2.Controls.Add(ddlroom);
                TableRow tr = new TableRow();
                tr.Cells.Add(tc1);
                tr.Cells.Add(tc2);
                tb.Rows.Add(tr);

            }
        }

    }
    protected void CHK1_CheckedChanged(object sender, EventArgs e)
    {
        ddlBatch.Enabled = true;
    }
}
