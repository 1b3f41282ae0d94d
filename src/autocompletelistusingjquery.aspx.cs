/*
 * Builds, on each page load, the text of a JavaScript array literal that holds every FullName from
 * the Names table, and stores it in the public listFilter field. BindName opens a connection from
 * the "MyConn" connection string, fills a DataTable, and then joins the encoded names.
 */
using System;
using System.Data;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using System.Text;

public partial class autocompletelistusingjquery : System.Web.UI.Page
{
    SqlConnection conn = null;
    public string listFilter = null;
    protected void Page_Load(object sender, EventArgs e)
    {
      
        listFilter = null;
        // This is reassigned on every request, postbacks included, so the text reflects the
        // table's rows at that moment.
        listFilter = BindName();
    }
  
    private string BindName()
    {

        using (conn = new SqlConnection(System.Configuration.ConfigurationManager.ConnectionStrings["MyConn"].ConnectionString))
        {
            DataTable dtNames = null;
            using (SqlCommand cmd = conn.CreateCommand())
            {
                cmd.CommandType = System.Data.CommandType.Text;
                cmd.CommandText = @"select FullName from Names";
                using (SqlDataAdapter da = new SqlDataAdapter(cmd))
                {
                    dtNames = new DataTable();
                    da.Fill(dtNames);
                }
            }

            StringBuilder data = new StringBuilder();
            data.Append("[");
            for (int i = 0; i < dtNames.Rows.Count; i++)
            {

                // Passing true makes the encoder wrap the value in double quotes and escape
                // embedded quotes and backslashes, so each name becomes one string element.
                data.Append(HttpUtility.JavaScriptStringEncode(dtNames.Rows[i]["FullName"].ToString(), true));
                if (i != dtNames.Rows.Count - 1) // this is used only ton avoid last value as single value to stringbuilder  
                {
                    data.Append(",");
                }
            }
            // The closing text includes a semicolon, so the result ends like a statement; with no
            // rows it is "[];".
            data.Append("];");
           
            return data.ToString();
        }
    }
}
