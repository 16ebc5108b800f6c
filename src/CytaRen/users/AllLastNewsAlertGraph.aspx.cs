/*
 * The page draws a three-bar RadChart from a stored procedure chosen by the Code query value,
 * using the Company and UserID session values. The values "last", "pending" and "Today" each pick
 * a procedure. Any other non-empty Code leaves the table null, so the chart is hidden. Column 1 of
 * rows 0 to 2 supplies both the axis labels and the visibility test.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Calletor;
using System.Data;
using Calletor.MumsQuery;
using System.Drawing;
using Telerik.Web.UI;

namespace CytaRen.Users
{
    public partial class AllLastNewsAlertGraph : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // A missing or empty Code skips all work and leaves the chart as the markup declares
            // it.
            if (Request.QueryString["Code"] != "" && Request.QueryString["Code"] != null)
            {
                DataTable dt = null;
                if (Request.QueryString["Code"].ToString() == "last")
                {
                    dt = Calletor.SPs.NewsalertLastCalificacion(Session["Company"].ToString(), Request.QueryString["Code"].ToString()).GetDataSet().Tables[0];
                }
                else if (Request.QueryString["Code"].ToString() == "pending")
                {
                    dt = Calletor.SPs.NewsalertPendingCalificacion(Convert.ToInt32(Session["UserID"]), Session["Company"].ToString(), Request.QueryString["Code"].ToString()).GetDataSet().Tables[0];
                }
                else if (Request.QueryString["Code"].ToString() == "Today")
                {
                    // Today's date is passed as a short date string in the server's current
                    // culture.
                    dt = Calletor.SPs.NewsalertTodayCalificacion(Convert.ToInt32(Session["UserID"]), Session["Company"].ToString(), DateTime.Now.ToShortDateString(), Request.QueryString["Code"]).GetDataSet().Tables[0];
                
                }
                if (dt != null && dt.Rows.Count > 0)
                {
                    Color[] colorsArray1 = new Color[] 
                {
                      Color.Green,
                      Color.Red,
                      Color.Blue
                };
                    Color[] colorsArray = colorsArray1;
                    ChartAvenueReport.DataSource = dt;
                    ChartAvenueReport.DataBind();

                    // When all three values are "0" the chart is hidden, but the setup below still
                    // runs on it.
                    if (dt.Rows[0][1].ToString() == "0" && dt.Rows[1][1].ToString() == "0" && dt.Rows[2][1].ToString() == "0")
                        {
                            ChartAvenueReport.Visible = false;
                        }
                    ChartAvenueReport.PlotArea.XAxis.AxisLabel.Visible = false;

                    int cnt = 0;
                    ChartAvenueReport.PlotArea.XAxis.AutoScale = false;
                    // This fixes the X axis to items 1, 2 and 3, which gives the three slots
                    // XAxis[0] to XAxis[2] that are labelled below.
                    ChartAvenueReport.PlotArea.XAxis.AddRange(1, 3, 1);


                    foreach (Telerik.Charting.ChartSeriesItem serie in ChartAvenueReport.Series[0].Items)
                    {
                        // Colors go green, red, blue in item order. The array has three entries,
                        // matching the three rows the labels read.
                        serie.Appearance.FillStyle.MainColor = colorsArray[cnt++];
                    }
                    ChartAvenueReport.PlotArea.XAxis[0].TextBlock.Text = dt.Rows[0][1].ToString();
                    ChartAvenueReport.PlotArea.XAxis[1].TextBlock.Text = dt.Rows[1][1].ToString();
                    ChartAvenueReport.PlotArea.XAxis[2].TextBlock.Text = dt.Rows[2][1].ToString();

                    ChartAvenueReport.Skin = "LightGreen";
                }
                else
                {
                    ChartAvenueReport.Visible = false;
                }
            }
        }
    }
}
