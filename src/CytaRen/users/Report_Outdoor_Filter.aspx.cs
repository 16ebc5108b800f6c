/*
 * Code-behind for an outdoor advertising report filter page. It fills cascading lookup lists from
 * a per-user cached DataSet and marks the dates that have log data on two calendars. On search it
 * turns the selections into a query string and redirects to a report page. Media type "10" is a
 * planning mode: Page_Load rebuilds, on every request, input rows for each selected media item and
 * keeps those controls in index-aligned ArrayLists that are also placed in ViewState. Three static
 * page methods serve autocomplete suggestions and leave exact matches in session keys, which
 * btnSearch1_Click falls back on.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Collections;
using System.Collections.Generic;
using CytaRen.Common;
using SubSonic;
using System.Drawing;
using AjaxControlToolkit;
using Calletor;
using System.Web.Services;


namespace CytaRen.Users
{
    public partial class Report_Outdoor_Filter : Calletor.BasePage
    {
        /// <summary>
        /// Each of these four lists gets one control for each selected monitored planning item, all
        /// added in the same loop pass. Index i in all four therefore refers to the same row, and
        /// drpMediaCarrier_SelectedIndexChanged and btnSearch1_Click both rely on that alignment.
        /// </summary>
        ArrayList BillBoardQuantity = new ArrayList();
        ArrayList Carriers = new ArrayList();
        ArrayList BillboardType = new ArrayList();
        ArrayList NegotiatedPrice = new ArrayList();
        /// <summary>
        /// One entry per free-text row built for the unmonitored item. All six lists are filled
        /// together in the same loop iteration, so they keep equal length and share indexes.
        /// </summary>
        ArrayList arrExceptionalCaseAvenueName = new ArrayList();
        ArrayList arrExceptionalCaseAverageVehicle = new ArrayList();
        ArrayList arrExceptionalCaseBillBoardQuant = new ArrayList();
        ArrayList arrExceptionalCaseCarrier = new ArrayList();
        ArrayList arrExceptionalCaseBillBoardType = new ArrayList();
        ArrayList arrExceptionalCaseNegoPrice = new ArrayList();
        /// <summary>
        /// Row border palette. Page_Load fills it only on the first request and stores it in
        /// ViewState, because each postback creates a new page instance in which this list starts
        /// empty.
        /// </summary>
        ArrayList arrColors=new ArrayList();
        
        /// <summary>
        /// Search parameters that start at these defaults with every new page instance.
        /// btnSearch1_Click fills the ones it uses before it builds the redirect URL.
        /// </summary>
        DateTime sDate = DateTime.MinValue;
        DateTime eDate = DateTime.MinValue;
        int mediaTypeCode = 0;
        string mediaCodes = "";
        int programCode = 0;
        int sectorCode = 0;
        int subSectorCode = 0;
        int subSector2Code = 0;
        int categoryCode = 0;
        int advertiserCode = 0;
        int brandCode = 0;
        int productCode = 0;
        int versionCode = 0;
        int agencyCode = 0;
        int sTime = 0;
        int eTime = 0;
        int sPrice = 0;
        int ePrice = 0;
        int typeOfAds = 0;
        int size = 0;
        string quality = "";
        bool firstAppearanceOnly = false;
        bool DownloadOnly = false;
        bool DownloadOnlyProduct = false;
        bool DownloadOnlyAdvertiser = false;
        string sector = "";
        string subsector = "";
        string category = "";
        string advertiser = "";
        string agency = "";
        string product = "";
        string version = "";

        /// <summary>
        /// Value of the selected planning media item being processed in Page_Load. It is the
        /// argument passed to RfController.GetPlanning_SelectedMedia.
        /// </summary>
        string SelectedMediaCode;

        /// <summary>
        /// On the first request this clears the planning session keys, stores the palette and fills
        /// every list. On every request, first or postback, it rebuilds the dynamic planning rows
        /// when media type "10" is selected, so their posted values and events are in place before
        /// any handler runs.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        { 
            if (!IsPostBack)
            {
                
                btnSearch1.Text = "Search";
                
                // btnSearch1_Click refills these keys only when the matching ViewState lists
                // exist. Clearing them here keeps values from an earlier visit out of the session.
                Session["SelectedAvenuesBillBoardQuant"] = null;
                Session["SelectedAvenuesBillBoardType"] = null;
                Session["SelectedAvenuesCarrier"] = null;
                Session["SelectedNegoPrice"] = null;

               
                // Same reset for the keys that btnSearch1_Click fills from the free-text rows of
                // the unmonitored item.
                Session["ExceptionalCaseAvenueName"]=null;
                Session["ExceptionalCaseAverageVehicle"] = null;
                Session["ExceptionalCaseBillBoardQuantity"] = null;
                Session["ExceptionalCaseCarrier"] = null;
                Session["ExceptionalCaseBillBoardType"] = null;
                Session["ExceptionalCaseNegoPrice"] = null;

                // Colors are taken by position, using the number of monitored rows built so far in
                // the request: the first selected monitored item gets entry 0, the second gets
                // entry 1, and so on.
                arrColors.Add("#5D8AA8");
                arrColors.Add("#00308F");
                arrColors.Add("#A32638");
                arrColors.Add("#C46210");
                arrColors.Add("#E52B50");
                arrColors.Add("#3B7A57");
                arrColors.Add("#FFBF00");
                arrColors.Add("#9966CC");
                arrColors.Add("#A4C639");
                arrColors.Add("#665D1E");
                arrColors.Add("#008000");
                arrColors.Add("#00FFFF");
                arrColors.Add("#FDEE00");
                arrColors.Add("#007FFF");
                arrColors.Add("#89CFF0");
                arrColors.Add("#F4C2C2");
                arrColors.Add("#21ABCD");
                arrColors.Add("#98777B");
                arrColors.Add("#BCD4E6");
                arrColors.Add("#2E5894");
                arrColors.Add("#967117");
                arrColors.Add("#CAE00D");
                arrColors.Add("#FE6F5E");
                arrColors.Add("#3D0C02");
                arrColors.Add("#253529");
                arrColors.Add("#A57164");
                arrColors.Add("#318CE7");
                arrColors.Add("#ACE5EE");
                arrColors.Add("#1F75FE");
                arrColors.Add("#0093AF");
                arrColors.Add("#0087BD");
                arrColors.Add("#333399");
                arrColors.Add("#0247FE");
                arrColors.Add("#A2A2D0");
                arrColors.Add("#6699CC");
                arrColors.Add("#0D98BA");
                arrColors.Add("#126180");
                arrColors.Add("#8A2BE2");
                arrColors.Add("#4F86F7");
                arrColors.Add("#1C1CF0");
                arrColors.Add("#DE5D83");
                arrColors.Add("#79443B");
                arrColors.Add("#0095B6");
                arrColors.Add("#E3DAC9");
                arrColors.Add("#CC0000");
                arrColors.Add("#006A4E");
                arrColors.Add("#873260");
                arrColors.Add("#0070FF");
                arrColors.Add("#B5A642");
                arrColors.Add("#CB4154");
                arrColors.Add("#1DACD6");
                arrColors.Add("#66FF00");
                arrColors.Add("#BF94E4");
                arrColors.Add("#C32148");
                arrColors.Add("#FF007F");
                arrColors.Add("#08E8DE");
                arrColors.Add("#D19FE8");
                arrColors.Add("#F4BBFF");
                arrColors.Add("#FF55A3");
                arrColors.Add("#FB607F");
                arrColors.Add("#004225");
                arrColors.Add("#CD7F32");
                arrColors.Add("#737000");
                arrColors.Add("#964B00");
                arrColors.Add("#A52A2A");
                arrColors.Add("#1B4D3E");
                arrColors.Add("#FFC1CC");
                arrColors.Add("#E7FEFF");
                arrColors.Add("#F0DC82");
                arrColors.Add("#480607");
                arrColors.Add("#800020");
                arrColors.Add("#DEB887");
                arrColors.Add("#CC5500");
                arrColors.Add("#E97451");
                arrColors.Add("#8A3324");
                arrColors.Add("#BD33A4");
                arrColors.Add("#702963");
                arrColors.Add("#536872");
                arrColors.Add("#5F9EA0");
                arrColors.Add("#91A3B0");
                arrColors.Add("#006B3C");
                arrColors.Add("#ED872D");
                arrColors.Add("#E30022");
                arrColors.Add("#FFF600");
                arrColors.Add("#A67B5B");
                arrColors.Add("#4B3621");
                arrColors.Add("#1E4D2B");
                arrColors.Add("#A3C1AD");
                arrColors.Add("#C19A6B");
                arrColors.Add("#EFBBCC");
                arrColors.Add("#78866B");
                arrColors.Add("#FFEF00");
                arrColors.Add("#FF0800");
                arrColors.Add("#E4717A");
                arrColors.Add("#00BFFF");
                arrColors.Add("#592720");
                arrColors.Add("#C41E3A");
                arrColors.Add("#00CC99");
                arrColors.Add("#960018");
                arrColors.Add("#D70040");
                arrColors.Add("#EB4C42");
                arrColors.Add("#FF0038");
                arrColors.Add("#FFA6C9");
                arrColors.Add("#B31B1B");
                arrColors.Add("#99BADD");
                arrColors.Add("#ED9121");
                arrColors.Add("#00563F");
                arrColors.Add("#062A78");
                arrColors.Add("#C95A49");
                arrColors.Add("#92A1CF");
                arrColors.Add("#ACE1AF");
                arrColors.Add("#007BA7");
                arrColors.Add("#2F847C");
                arrColors.Add("#B2FFFF");
                arrColors.Add("#4997D0");
                arrColors.Add("#DE3163");
                arrColors.Add("#EC3B83");
                arrColors.Add("#007BA7");
                arrColors.Add("#2A52BE");
                arrColors.Add("#6D9BC3");
                arrColors.Add("#007AA5");
                arrColors.Add("#E03C31");
                arrColors.Add("#A0785A");
                arrColors.Add("#F7E7CE");
                arrColors.Add("#36454F");
                arrColors.Add("#232B2B");
                arrColors.Add("#E68FAC");
                arrColors.Add("#DFFF00");
                arrColors.Add("#7FFF00");
                arrColors.Add("#DE3163");
                arrColors.Add("#FFB7C5");
                arrColors.Add("#954535");
                arrColors.Add("#DE6FA1");
                arrColors.Add("#A8516E");
                arrColors.Add("#AA381E");
                arrColors.Add("#7B3F00");
                arrColors.Add("#D2691E");
                arrColors.Add("#FFA700");
                arrColors.Add("#98817B");
                arrColors.Add("#E34234");
                arrColors.Add("#D2691E");
                arrColors.Add("#E4D00A");
                arrColors.Add("#9FA91F");
                arrColors.Add("#7F1734");
                arrColors.Add("#FBCCE7");
                arrColors.Add("#0047AB");
                arrColors.Add("#D2691E");
                arrColors.Add("#965A3E");
                arrColors.Add("#6F4E37");
                arrColors.Add("#9BDDFF");
                arrColors.Add("#F88379");
                arrColors.Add("#002E63");
                arrColors.Add("#8C92AC");
                arrColors.Add("#B87333");
                arrColors.Add("#DA8A67");


                // Stored here so that postbacks, where arrColors starts empty, can read the
                // palette back in the planning loop below.
                ViewState["arrColors"] = arrColors;
                
                
                
                Common.Utility.AddDateControlToPage(Page);

                SetCalendarDates();
                // Order matters. FillMediaTypes runs before the lookup fills because each of them
                // builds its filter from lstMediaType.SelectedValue. Sectors come before
                // subsectors and categories because those read the sector and subsector
                // selections.
                FillMediaTypes();
                FillSectors();
                FillSubSectors();
                FillCategories();
                FillAdvertisers();
                FillAgencies();
                

                // These three lists bind through SqlDataSource controls declared with the page.
                // The inserted "Any" item uses the value btnSearch1_Click expects: "0" for size
                // and type of ads, which go through Utility.ToInt, and an empty string for
                // quality, which is passed on as text.
                lstSize.DataSourceID = "sqlDsSize";
                lstSize.DataTextField = "Size";
                lstSize.DataValueField = "Size";
                lstSize.DataBind();
                lstSize.Items.Insert(0, new ListItem("Any", "0"));

                lstQuality.DataSourceID = "sqlDsQuality";
                lstQuality.DataTextField = "Quality";
                lstQuality.DataValueField = "Quality";
                lstQuality.DataBind();
                lstQuality.Items.Insert(0, new ListItem("Any", ""));

                lstTypeOfAds.DataSourceID = "sqlDsTypeOfAds";
                lstTypeOfAds.DataTextField = "TypeOfAds";
                lstTypeOfAds.DataValueField = "TypeOfAds";
                lstTypeOfAds.DataBind();
                lstTypeOfAds.Items.Insert(0, new ListItem("Any", "0"));
                // Start values for the autocomplete fallback keys. btnSearch1_Click treats 0 as
                // "nothing typed", so nothing is taken from these keys until an autocomplete call
                // stores an exact match.
                Session["OUTDOORUserWriteProductName"] = 0;
                Session["OUTDOORVerUserWriteProductName"] = 0;
                Session["OUTDOORUserWriteProductNameText"] = "";
                Session["OUTDOORVerUserWriteProductNameText"] = "";
            }
            // Runs on every request, not only on postbacks, because controls created in code exist
            // only for the request that creates them. Rebuilding them with the same IDs before the
            // event handlers run lets ASP.NET restore their posted values and raise the carrier
            // dropdown's change event.
            if (lstMediaType.SelectedValue == "10")
            {
                // Counts the monitored rows built in this request and selects the palette entry
                // for the next row. Colors therefore follow the order of selected items in
                // lstMedia, and the unmonitored item does not use one.
                int histry = 0;
                DataTable MeiaCode = new DataTable();
                DataTable CarrierTypes = new DataTable();

                // Items are visited in list order, and several branches below write
                // pnlTest.Visible. The value written last is the one that renders.
                foreach (ListItem li in lstMedia.Items)
                {
                    #region AVENIDA
                    if (li.Selected)
                    {
                        // Reloaded from ViewState for each selected item. On a first request this
                        // returns the list stored earlier in the same request.
                        arrColors = (ArrayList)ViewState["arrColors"];

                        SelectedMediaCode = li.Value;

                        // Only the first row of the returned table is used. Column 0 becomes the
                        // suffix of every control ID in this row, and column 1 is passed with it
                        // to look up billboard types. An empty table makes Rows[0] throw.
                        MeiaCode = RfController.GetPlanning_SelectedMedia(SelectedMediaCode);

                        // Every selected item except the one with exactly this text gets the
                        // four-field monitored row. The item with this text gets the free-text
                        // rows built in the next block instead.
                        if (li.Text != "AVENIDA NO MONITOREADA POR DRATEBEX")
                        {
                            // The list item and each of its inputs share the same palette color,
                            // so a row can be matched visually to its item.
                            li.Attributes.Add("style", "border:1px solid "+ arrColors[histry] +";box-shadow:0 0 5px "+ arrColors[histry] +" inset;");
                            Label lblBB = new Label();
                            TextBox txtBB = new TextBox();

                            Label lblCS = new Label();
                            DropDownList drpCS = new DropDownList();

                            Label lblBT = new Label();
                            DropDownList drpBT = new DropDownList();

                            Label lblNP = new Label();
                            TextBox txtNP = new TextBox();

                            lblBB.Text = "Billboards Quantity";
                            lblBB.Font.Bold = false;
                            // IDs come from the media row's first column, so they are the same on
                            // every rebuild, which is what lets posted values find their controls.
                            // For a value of 42 the text box ID is txtBillboardQuantity42.
                            lblBB.ID = "lblBillboardsQuantity" + MeiaCode.Rows[0][0].ToString();
                            txtBB.ID = "txtBillboardQuantity" + MeiaCode.Rows[0][0].ToString();
                            txtBB.Width = 50;
                            txtBB.ToolTip = "Indique la cantidad de avisos que colocará en esta avenida, en este sentido";
                            txtBB.Style.Add("border", "1px solid " + arrColors[histry]);
                            txtBB.Style.Add("box-shadow", "0 0 5px " + arrColors[histry] + " inset");


                            
                            


                            lblCS.Text = "Carrier";
                            lblCS.Font.Bold = false;
                            lblCS.ID = "lblCarrier" + MeiaCode.Rows[0][0].ToString();
                            // The prefix "drpMediaCarrier" is 15 characters long.
                            // drpMediaCarrier_SelectedIndexChanged strips exactly 15 characters to
                            // recover the media value, so changing this prefix breaks that
                            // handler.
                            drpCS.ID = "drpMediaCarrier" + MeiaCode.Rows[0][0].ToString();
                            drpCS.Width = 110;
                            drpCS.DataTextField = "Carriers";
                            drpCS.DataValueField = "Carriers";
                            // AutoPostBack, together with the handler attached on each rebuild,
                            // makes a carrier change post back and refill this row's billboard
                            // types.
                            drpCS.AutoPostBack = true;
                            drpCS.Style.Add("border", "1px solid " + arrColors[histry]);
                            drpCS.Style.Add("box-shadow", "0 0 5px " + arrColors[histry] + " inset");
                            drpCS.SelectedIndexChanged += new EventHandler(drpMediaCarrier_SelectedIndexChanged);
                            drpCS.DataSource = MeiaCode;
                            drpCS.DataBind();


                            lblBT.Text = "Billboards Type";
                            lblBT.ID = "lblBillboardsType" + MeiaCode.Rows[0][0].ToString();
                            lblBT.Font.Bold = false;
                            drpBT.ID = "drpBillBoardsType" + MeiaCode.Rows[0][0].ToString();
                            drpBT.Width = 110;
                            // The initial billboard types come from the carrier in the media
                            // table's first row. After the user picks another carrier,
                            // drpMediaCarrier_SelectedIndexChanged rebinds this list for the
                            // chosen carrier.
                            CarrierTypes = RfController.GetPlanning_SelectedBillBordsTypeOfCarriers(MeiaCode.Rows[0][0].ToString(), MeiaCode.Rows[0][1].ToString());
                            drpBT.DataTextField = "BillboardType";
                            drpBT.DataValueField = "BillboardType";
                            drpBT.Style.Add("border", "1px solid " + arrColors[histry]);
                            drpBT.Style.Add("box-shadow", "0 0 5px " + arrColors[histry] + " inset");
                            drpBT.DataSource = CarrierTypes;
                            drpBT.DataBind();

                            lblNP.Text = "Negotiated Price ($)";
                            lblNP.Font.Bold = false;
                            txtNP.ID = "txtNegotiatedPrice" + MeiaCode.Rows[0][0].ToString();
                            txtNP.Width = 50;
                            txtNP.ToolTip = "Indique el Monto negociado para los anuncios";
                            txtNP.Style.Add("border", "1px solid " + arrColors[histry]);
                            txtNP.Style.Add("box-shadow", "0 0 5px " + arrColors[histry] + " inset");
                            
                            // Each control is appended and the whole list is stored in ViewState
                            // again after every row, so each ViewState entry holds every row built
                            // so far in this request.
                            BillBoardQuantity.Add(txtBB);
                            ViewState["ArrayListBillBoardQuantity"] = BillBoardQuantity;
                            Carriers.Add(drpCS);
                            ViewState["ArrayListCarriers"] = Carriers;
                            BillboardType.Add(drpBT);
                            ViewState["ArrayListBillboardType"] = BillboardType;
                            NegotiatedPrice.Add(txtNP);
                            ViewState["ArrayListNegotiatedPrice"] = NegotiatedPrice;

                            // Each row is laid out in the order quantity, carrier, type, price,
                            // with spacer literals between fields and a line break after the last
                            // one.
                            PanelRandomCntrolsHolder.Controls.Add(lblBB);
                            PanelRandomCntrolsHolder.Controls.Add(txtBB);
                            PanelRandomCntrolsHolder.Controls.Add(new LiteralControl("&nbsp;&nbsp;"));
                            PanelRandomCntrolsHolder.Controls.Add(lblCS);
                            PanelRandomCntrolsHolder.Controls.Add(drpCS);
                            PanelRandomCntrolsHolder.Controls.Add(new LiteralControl("&nbsp;&nbsp;"));
                            PanelRandomCntrolsHolder.Controls.Add(lblBT);
                            PanelRandomCntrolsHolder.Controls.Add(drpBT);
                            PanelRandomCntrolsHolder.Controls.Add(new LiteralControl("&nbsp;&nbsp;"));
                            PanelRandomCntrolsHolder.Controls.Add(lblNP);
                            PanelRandomCntrolsHolder.Controls.Add(txtNP);
                            PanelRandomCntrolsHolder.Controls.Add(new LiteralControl("<br />"));
                            // Set to false for a monitored row. The unmonitored branch sets it
                            // back to true if its item is selected and visited afterwards.
                            pnlTest.Visible = false;
                            // Incremented only for monitored rows, so the next monitored item
                            // takes the next palette entry.
                            histry++;
                        }
                        if (li.Text == "AVENIDA NO MONITOREADA POR DRATEBEX")
                        {
                            li.Attributes.Add("style", "border:1px solid black;box-shadow:0 0 5px black inset;");
                            // drpAvenueCOunt sets how many free-text rows are built. With a value
                            // of 3, i runs 0, 1, 2, and each row's IDs end with the media value
                            // followed by i. A non-numeric value makes Convert.ToInt32 throw.
                            int AvenueCount = Convert.ToInt32(drpAvenueCOunt.SelectedValue.ToString());
                            for (int i = 0; i < AvenueCount; i++)
                            {
                                Label lblAvenueName = new Label();
                                TextBox txtAvenueTextbox = new TextBox();

                                lblAvenueName.Text = "Avenue Name";
                                lblAvenueName.Font.Bold = false;
                                lblAvenueName.ID = "lblAvenueNameExc" + MeiaCode.Rows[0][0].ToString() + i.ToString();
                                txtAvenueTextbox.ID = "txtAvenueName" + MeiaCode.Rows[0][0].ToString() + i.ToString();
                                txtAvenueTextbox.Width = 265;
                                txtAvenueTextbox.Font.Bold = false;
                                txtAvenueTextbox.ToolTip = "Indique el nombre de la avenida donde colocará el aviso, indique también el sentido.";

                                // Each of the six text boxes goes into its own list at position i,
                                // and each list is stored in ViewState again after the add.
                                // btnSearch1_Click reads the six lists by that shared index.
                                arrExceptionalCaseAvenueName.Add(txtAvenueTextbox);
                                ViewState["arrExceptionalCaseAvenueName"] = arrExceptionalCaseAvenueName;

                                Label lblAverageVehicle = new Label();
                                TextBox txtAverageVehicle = new TextBox();

                                lblAverageVehicle.Text = "Average Vehicle";
                                lblAverageVehicle.Font.Bold = false;
                                lblAverageVehicle.ID = "lblAverageVehicleExc" + MeiaCode.Rows[0][0].ToString() + i.ToString();
                                txtAverageVehicle.ID = "txtAverageVehicle" + MeiaCode.Rows[0][0].ToString() + i.ToString();
                                txtAverageVehicle.Width = 50;
                                txtAverageVehicle.ToolTip = "Indique la cantidad de vehículos promedio que pasa diariamente por esa avenida";

                                arrExceptionalCaseAverageVehicle.Add(txtAverageVehicle);
                                ViewState["arrExceptionalCaseAverageVehicle"] = arrExceptionalCaseAverageVehicle;

                                Label lblBillBoardQuant = new Label();
                                TextBox txtBillBoardQuant = new TextBox();

                                lblBillBoardQuant.Text = "Billboards Quantity";
                                lblBillBoardQuant.Font.Bold = false;
                                lblBillBoardQuant.ID = "lblBillBoardQuantExc" + MeiaCode.Rows[0][0].ToString() + i.ToString();
                                txtBillBoardQuant.ID = "txtBillBoardQuantExc" + MeiaCode.Rows[0][0].ToString() + i.ToString();
                                txtBillBoardQuant.Width = 50;
                                txtBillBoardQuant.ToolTip = "Indique la cantidad de avisos que colocará en esta avenida, en este sentido";

                                arrExceptionalCaseBillBoardQuant.Add(txtBillBoardQuant);
                                ViewState["arrExceptionalCaseBillBoardQuant"] = arrExceptionalCaseBillBoardQuant;

                                Label lblCarrier = new Label();
                                TextBox txtCarrier = new TextBox();

                                lblCarrier.Text = "Carrier";
                                lblCarrier.Font.Bold = false;
                                lblCarrier.ID = "lblCarrierExc" + MeiaCode.Rows[0][0].ToString() + i.ToString();
                                txtCarrier.ID = "txtCarrier" + MeiaCode.Rows[0][0].ToString() + i.ToString();
                                txtCarrier.Width = 100;
                                txtCarrier.ToolTip = "Coloque el nombre de la empresa responsable de colocar y mantener los avisos";

                                arrExceptionalCaseCarrier.Add(txtCarrier);
                                ViewState["arrExceptionalCaseCarrier"] = arrExceptionalCaseCarrier;

                                Label lblBillBoardTy = new Label();
                                TextBox txtBillBoardType = new TextBox();

                                lblBillBoardTy.Text = "Billboards Type";
                                lblBillBoardTy.Font.Bold = false;
                                lblBillBoardTy.ID = "lblBillBoardTypeExc" + MeiaCode.Rows[0][0].ToString() + i.ToString();
                                txtBillBoardType.ID = "txtBillBoardType" + MeiaCode.Rows[0][0].ToString() + i.ToString();
                                txtBillBoardType.Width = 100;
                                txtBillBoardType.ToolTip = "Indique que tipo de aviso colocará";

                                arrExceptionalCaseBillBoardType.Add(txtBillBoardType);
                                ViewState["arrExceptionalCaseBillBoardType"] = arrExceptionalCaseBillBoardType;

                                Label lblNegoPrice = new Label();
                                TextBox txtNegoPrice = new TextBox();

                                lblNegoPrice.Text = "Negotiated Price ($)";
                                lblNegoPrice.Font.Bold = false;
                                lblNegoPrice.ID = "lblNegotiatedPriceExc" + MeiaCode.Rows[0][0].ToString() + i.ToString();
                                txtNegoPrice.ID = "txtNegoPriceExc" + MeiaCode.Rows[0][0].ToString() + i.ToString();
                                txtNegoPrice.Width = 50;
                                txtNegoPrice.ToolTip = "Indique el Monto negociado para los anuncios";

                                arrExceptionalCaseNegoPrice.Add(txtNegoPrice);
                                ViewState["arrExceptionalCaseNegoPrice"] = arrExceptionalCaseNegoPrice;


                                // Rows go into pnlTest in field order, and each row ends with a
                                // break, a rule and another break. The panel's style and grouping
                                // text are applied again for each row, with the same result every
                                // time.
                                pnlTest.Controls.Add(lblAvenueName);
                                pnlTest.Controls.Add(new LiteralControl("&nbsp;"));
                                pnlTest.Controls.Add(txtAvenueTextbox);
                                pnlTest.Controls.Add(new LiteralControl("&nbsp;"));
                                pnlTest.Controls.Add(lblAverageVehicle);
                                pnlTest.Controls.Add(new LiteralControl("&nbsp;"));
                                pnlTest.Controls.Add(txtAverageVehicle);
                                pnlTest.Controls.Add(new LiteralControl("&nbsp;"));
                                pnlTest.Controls.Add(lblBillBoardQuant);
                                pnlTest.Controls.Add(new LiteralControl("&nbsp;"));
                                pnlTest.Controls.Add(txtBillBoardQuant);
                                pnlTest.Controls.Add(new LiteralControl("&nbsp;"));
                                pnlTest.Controls.Add(lblCarrier);
                                pnlTest.Controls.Add(new LiteralControl("&nbsp;"));
                                pnlTest.Controls.Add(txtCarrier);
                                pnlTest.Controls.Add(new LiteralControl("&nbsp;"));
                                pnlTest.Controls.Add(lblBillBoardTy);
                                pnlTest.Controls.Add(new LiteralControl("&nbsp;"));
                                pnlTest.Controls.Add(txtBillBoardType);
                                pnlTest.Controls.Add(new LiteralControl("&nbsp;"));
                                pnlTest.Controls.Add(lblNegoPrice);
                                pnlTest.Controls.Add(new LiteralControl("&nbsp;"));
                                pnlTest.Controls.Add(txtNegoPrice);
                                pnlTest.Controls.Add(new LiteralControl("&nbsp;"));
                                pnlTest.Controls.Add(new LiteralControl("<br />"));
                                pnlTest.Controls.Add(new LiteralControl("<hr />"));
                                pnlTest.Controls.Add(new LiteralControl("<br />"));
                                pnlTest.Style.Add("border", "1px solid black");
                                pnlTest.Style.Add("box-shadow", "0 0 5px black inset");
                                pnlTest.GroupingText = "****AVENIDA NO MONITOREADA POR DRATEBEX****";
                                pnlTest.Font.Bold = true;
                                pnlTest.Visible = true;
                            }
                        }
                    }
                    else
                        pnlTest.Visible = false;
                    
                    #endregion AVENIDA
                }
            }
        }

        /// <summary>
        /// Finds which monitored row raised the change from the dropdown's position in the carriers
        /// list, then rebinds the billboard-type list at the same position with the types for the
        /// chosen carrier. It works because Page_Load rebuilt the rows, stored the lists and
        /// attached this handler earlier in the same request.
        /// </summary>
        private void drpMediaCarrier_SelectedIndexChanged(object sender, EventArgs e)
        {

            DataTable MeiaCode = new DataTable();


            // liBillBoardQuantity is read from the carriers entry. IndexOf compares by reference,
            // so sender must be the exact dropdown Page_Load created in this request; otherwise
            // index is -1 and the list indexer below throws.
            ArrayList liBillBoardQuantity = (ArrayList)ViewState["ArrayListCarriers"];
            ArrayList liBillBoardType = (ArrayList)ViewState["ArrayListBillboardType"];

            int index = 0;
            index = liBillBoardQuantity.IndexOf(sender);

            DropDownList drpdown = (DropDownList)liBillBoardQuantity[index];

            // Strips the 15-character "drpMediaCarrier" prefix. For the ID drpMediaCarrier42 this
            // gives "42", the same value Page_Load took from the media row's first column.
            string SelectedMediaCode = drpdown.ID.Substring(15);

            // Same lookup as Page_Load's initial fill of the billboard types, but with the carrier
            // the user just picked.
            MeiaCode = RfController.GetPlanning_SelectedBillBordsTypeOfCarriers(SelectedMediaCode, drpdown.SelectedValue);
            // The billboard-type list is taken at the same index as the carrier, relying on
            // Page_Load adding both in the same row pass.
            DropDownList drpBST = (DropDownList)liBillBoardType[index];

            drpBST.DataTextField = "BillboardType";
            drpBST.DataSource = MeiaCode;
            drpBST.DataBind();

        }

        /// <summary>
        /// Reads the distinct RFDate values from OutdoorLog and adds each one as a selectable,
        /// highlighted special day on both calS and calE. lstMediaType_SelectedIndexChanged clears
        /// both collections when switching to type "10" and calls this method again when switching
        /// back.
        /// </summary>
        private void SetCalendarDates()
        {
            DataTable dtDates = SubSonic.ReadOnlyRecord<Calletor.OutdoorLog>.Query().DISTINCT().SetSelectList("RFDate").ExecuteDataSet().Tables[0];
            foreach (DataRow dr in dtDates.Rows)
            {
                Telerik.Web.UI.RadCalendarDay rcd = new Telerik.Web.UI.RadCalendarDay(calS);
                rcd.Date = Utility.ToDateTime(dr["RFDate"]);
                rcd.IsDisabled = false;
                rcd.IsSelectable = true;
                rcd.ItemStyle.BackColor = System.Drawing.Color.PowderBlue;
                rcd.ItemStyle.ForeColor = System.Drawing.Color.White;
                calS.SpecialDays.Add(rcd);
                
                // A separate RadCalendarDay is built for calE, because each day object is
                // constructed for, and added to, one calendar.
                Telerik.Web.UI.RadCalendarDay rcd1 = new Telerik.Web.UI.RadCalendarDay(calE);
                rcd1.Date = Utility.ToDateTime(dr["RFDate"]);
                rcd1.IsDisabled = false;
                rcd1.IsSelectable = true;
                rcd1.ItemStyle.BackColor = System.Drawing.Color.PowderBlue;
                rcd1.ItemStyle.ForeColor = System.Drawing.Color.White;
                calE.SpecialDays.Add(rcd1);
               
            }
        }
        protected void calS_ViewChanged(object sender, EventArgs e)
        {
            DateTime date = calS.CalendarView.ViewStartDate;
            while (date <= calS.CalendarView.ViewEndDate)
            {
                date = date.AddDays(1);
            }
        }

        /// <summary>
        /// Returns the lookup tables for the current user and the "OD" set. On a cache miss it
        /// loads them through the stored procedure and keeps them in the application cache under a
        /// per-user key for 60 minutes from load, with no sliding renewal. The method is static and
        /// uses HttpContext so the page methods can call it, and every caller receives the same
        /// cached DataSet instance.
        /// </summary>
        private static DataSet GetLookupDataSet()
        {
            DataSet ds;
            if (HttpContext.Current.Cache["dsLookUpByUser_OD_" + AppUser.CurrUserID.ToString()] == null)
            {
                ds = SPs.GetLookupTables(AppUser.CurrUserID, "OD").GetDataSet();
                // The procedure's result sets are named by position. Callers use both these names
                // and the raw indexes (2 Agency, 3 Advertiser, 4 Brand, 5 Sector, 6 SubSector, 7
                // Category, 8 Product, 9 ProdVersion), so they depend on this result order.
                ds.Tables[0].TableName = "MediaType";
                ds.Tables[1].TableName = "Media";
                ds.Tables[2].TableName = "Agency";
                ds.Tables[3].TableName = "Advertiser";
                ds.Tables[4].TableName = "Brand";
                ds.Tables[5].TableName = "Sector";
                ds.Tables[6].TableName = "SubSector";
                ds.Tables[7].TableName = "Category";
                ds.Tables[8].TableName = "Product";
                ds.Tables[9].TableName = "ProdVersion";

                HttpContext.Current.Cache.Insert("dsLookUpByUser_OD_" + AppUser.CurrUserID.ToString(), ds, null, DateTime.Now.AddMinutes(60), System.Web.Caching.Cache.NoSlidingExpiration, System.Web.Caching.CacheItemPriority.Normal, null);
                return ds;

            }
            else
            {
                return (DataSet)HttpContext.Current.Cache["dsLookUpByUser_OD_" + AppUser.CurrUserID.ToString()];
            }
        }

        /// <summary>
        /// Fills lstSector from the Sector table, restricted by the media type's flag column, as
        /// distinct ID-name pairs sorted by name with one row kept per name. It always ends with "-
        /// ALL -" (value "0") at the top.
        /// </summary>
        private void FillSectors()
        {
            DataTable tbl = GetLookupDataSet().Tables[5];
            // Starting with "1=1" lets each condition be appended with a leading AND. A media type
            // not listed here, such as "10", adds nothing, so every row stays in.
            string filter = "1=1";
            switch (lstMediaType.SelectedValue)
            {
                case "1":
                    filter += " AND MediaType='TVCR' AND TV = 1";
                    break;
                case "3":
                    filter += " AND MediaType='TVCR'  AND RD = 1";
                    break;
                case "5":
                    filter += " AND MediaType='TVCR'  AND CB = 1";
                    break;
                case "6":
                    filter += " AND MediaType='PR'  AND PR = 1";
                    break;
                case "7":
                    filter += " AND MediaType='OD'  AND OD = 1";
                    break;
                case "8":
                    filter += " AND MediaType='NS'  AND NS = 1";
                    break;

            }

            string sort = "SectorName";
            // OriginalRows shows the rows as loaded into the cached table. ToTable(true, ...)
            // drops repeated ID-name pairs, and RemoveDuplicateRows then keeps only the first row
            // for each name. A name shared by two IDs therefore appears once, with the ID of its
            // first row in the view.
            DataView dv = new DataView(tbl, filter, sort, DataViewRowState.OriginalRows);
            DataTable dt = dv.ToTable(true, new string[] { "SectorID", "SectorName" });
            // When the filter matches nothing, the list is not rebound before "- ALL -" is
            // inserted.
            if (dt.Rows.Count > 0)
            {
                dt = RemoveDuplicateRows(dt, "SectorName");
                lstSector.DataSource = dt;
                lstSector.DataBind();
            }
            lstSector.Items.Insert(0, new ListItem("- ALL -", "0"));
        }

        /// <summary>
        /// Removes from dTable, in place, every row whose colName value already appeared in an
        /// earlier row, and returns that same table. For example, names A, B, A, C leave A, B, C,
        /// keeping the first A. Rows are collected first and removed after the loop, because
        /// removing rows while enumerating Rows would throw.
        /// </summary>
        public DataTable RemoveDuplicateRows(DataTable dTable, string colName)
        {
            Hashtable hTable = new Hashtable();
            ArrayList duplicateList = new ArrayList();

            //Add list of all the unique item value to hashtable, which stores combination of key, value pair.
            //And add duplicate item value in arraylist.
            foreach (DataRow drow in dTable.Rows)
            {
                // Hashtable compares keys with the value's own Equals, so for string columns two
                // names that differ only in case are both kept.
                if (hTable.Contains(drow[colName]))
                    duplicateList.Add(drow);
                else
                    hTable.Add(drow[colName], string.Empty);
            }

            //Removing a duplicate rows from DataTable.
            foreach (DataRow dRow in duplicateList)
                dTable.Rows.Remove(dRow);

            //Datatable which contains unique records will be return as output.
            return dTable;
        }
        /// <summary>
        /// Uses the same media-type filtering as FillSectors, plus the selected sector, and binds
        /// the result to both lstSubSector and lstSubSector2. It reads lstSector.SelectedValue, so
        /// it must run after the sector list holds its current selection.
        /// </summary>
        private void FillSubSectors()
        {
            DataTable tbl = GetLookupDataSet().Tables[6];
            string filter = "1=1";
            switch (lstMediaType.SelectedValue)
            {
                case "1":
                    filter += " AND MediaType='TVCR' AND TV = 1";
                    break;
                case "3":
                    filter += " AND MediaType='TVCR'  AND RD = 1";
                    break;
                case "5":
                    filter += " AND MediaType='TVCR'  AND CB = 1";
                    break;
                case "6":
                    filter += " AND MediaType='PR'  AND PR = 1";
                    break;
                case "7":
                    filter += " AND MediaType='OD'  AND OD = 1";
                    break;
                case "8":
                    filter += " AND MediaType='NS'  AND NS = 1";
                    break;
                   

            }
           
            // The "- ALL -" value "0" adds no sector clause. Any other value is appended as a
            // numeric comparison, for example " AND SectorID=12".
            filter += (lstSector.SelectedValue == "0" ? "" : " AND SectorID=" + lstSector.SelectedValue);
            string sort = "SubSectorName";
            DataView dv = new DataView(tbl, filter, sort, DataViewRowState.OriginalRows);
            DataTable dt = dv.ToTable(true, new string[] { "SubSectorID", "SubSectorName" });
            if (dt.Rows.Count > 0)
            {
                dt = RemoveDuplicateRows(dt, "SubSectorName");
                lstSubSector.DataSource = dt;
                lstSubSector.DataBind();
                lstSubSector2.DataSource = dt;
                lstSubSector2.DataBind();                
            }
            lstSubSector.Items.Insert(0, new ListItem("- ALL -", "0"));
            lstSubSector2.Items.Insert(0, new ListItem("- ALL -", "0"));
        }

        /// <summary>
        /// Also narrows by the sector and subsector selections, each skipped when its value is "0".
        /// It reads lstSubSector, so callers refill subsectors first.
        /// </summary>
        private void FillCategories()
        {
            DataTable tbl = GetLookupDataSet().Tables[7];
            string filter = "1=1";
            switch (lstMediaType.SelectedValue)
            {
                case "1":
                    filter += " AND MediaType='TVCR' AND TV = 1";
                    break;
                case "3":
                    filter += " AND MediaType='TVCR'  AND RD = 1";
                    break;
                case "5":
                    filter += " AND MediaType='TVCR'  AND CB = 1";
                    break;
                case "6":
                    filter += " AND MediaType='PR'  AND PR = 1";
                    break;
                case "7":
                    filter += " AND MediaType='OD'  AND OD = 1";
                    break;
                case "8":
                    filter += " AND MediaType='NS'  AND NS = 1";
                    break;
            }

            filter += (lstSector.SelectedValue == "0" ? "" : " AND SectorID=" + lstSector.SelectedValue);
            filter += (lstSubSector.SelectedValue == "0" ? "" : " AND SubSectorID=" + lstSubSector.SelectedValue);

            string sort = "CategoryName";
            DataView dv = new DataView(tbl, filter, sort, DataViewRowState.OriginalRows);
            DataTable dt = dv.ToTable(true, new string[] { "CategoryID", "CategoryName" });
            if (dt.Rows.Count > 0)
            {
                dt = RemoveDuplicateRows(dt, "CategoryName");
                lstCategory.DataSource = dt;
                lstCategory.DataBind();
            }
            lstCategory.Items.Insert(0, new ListItem("- ALL -", "0"));
        }

        /// <summary>
        /// Binds the filtered, name-sorted view directly, without the distinct and per-name steps
        /// used for sectors, so every matching row becomes an item.
        /// </summary>
        private void FillAdvertisers()
        {
            DataTable tbl = GetLookupDataSet().Tables[3];
            string filter = "1=1";
            switch (lstMediaType.SelectedValue)
            {
                case "1":
                    filter += " AND MediaType='TVCR' AND TV = 1";
                    break;
                case "3":
                    filter += " AND MediaType='TVCR'  AND RD = 1";
                    break;
                case "5":
                    filter += " AND MediaType='TVCR'  AND CB = 1";
                    break;
                case "6":
                    filter += " AND MediaType='PR'  AND PR = 1";
                    break;
                case "7":
                    filter += " AND MediaType='OD'  AND OD = 1";
                    break;
                case "8":
                    filter += " AND MediaType='NS'  AND NS = 1";
                    break;

            }
            string sort = "AdvertiserName";
            DataView dv = new DataView(tbl, filter, sort, DataViewRowState.OriginalRows);
            lstAdvertiser.DataSource = dv;
            lstAdvertiser.DataBind();
            lstAdvertiser.Items.Insert(0, new ListItem("- ALL -", "0"));
        }

        /// <summary>
        /// Same as FillAdvertisers, but for the Agency table. The agency selection is used only by
        /// the non-planning redirect.
        /// </summary>
        private void FillAgencies()
        {
            DataTable tbl = GetLookupDataSet().Tables[2];
            string filter = "1=1";
            switch (lstMediaType.SelectedValue)
            {
                case "1":
                    filter += " AND MediaType='TVCR' AND TV = 1";
                    break;
                case "3":
                    filter += " AND MediaType='TVCR'  AND RD = 1";
                    break;
                case "5":
                    filter += " AND MediaType='TVCR'  AND CB = 1";
                    break;
                case "6":
                    filter += " AND MediaType='PR'  AND PR = 1";
                    break;
                case "7":
                    filter += " AND MediaType='OD'  AND OD = 1";
                    break;
                case "8":
                    filter += " AND MediaType='NS'  AND NS = 1";
                    break;

            }
            string sort = "AgencyName";
            DataView dv = new DataView(tbl, filter, sort, DataViewRowState.OriginalRows);
            lstAgency.DataSource = dv;
            lstAgency.DataBind();
            lstAgency.Items.Insert(0, new ListItem("- ALL -", "0"));
        }


        /// <summary>
        /// A sector change refreshes subsectors first and categories second, because FillCategories
        /// reads lstSubSector's selection after that list is rebuilt.
        /// </summary>
        protected void lstSector_Changed(object sender, EventArgs e)
        {
            FillSubSectors();
            FillCategories();
        }

        protected void lstSubSector_Changed(object sender, EventArgs e)
        {
            FillCategories();
        }

        /// <summary>
        /// After binding, the list's selected value drives lstMedia, so on a first load the media
        /// list matches the media type the dropdown shows as selected, its first item.
        /// </summary>
        private void FillMediaTypes()
        {
            lstMediaType.DataSource = GetLookupDataSet().Tables["MediaType"];
            lstMediaType.DataBind();

            FillMedia(Utility.ToInt(lstMediaType.SelectedValue));
        }

        /// <summary>
        /// Type 10 takes its items from RfController's planning codes. A positive code filters the
        /// Media table by MediaTypeCode and sorts by name. Zero or below binds the whole table in
        /// its loaded order.
        /// </summary>
        private void FillMedia(int MediaTypeCode)
        {
            if (MediaTypeCode == 10)
            {
                BindPlanningMediaCodes();
            }
            else
            {

                if (MediaTypeCode > 0)
                    lstMedia.DataSource = new DataView(GetLookupDataSet().Tables["Media"], "MediaTypeCode=" + MediaTypeCode.ToString(), "MediaName", DataViewRowState.OriginalRows);
                else
                    lstMedia.DataSource = GetLookupDataSet().Tables["Media"];
                lstMedia.DataBind();
            }
        }

        

        private void BindPlanningMediaCodes()
        {
            DataTable tblCodes = Calletor.RfController.GetPlanningMediaCodes();

            // When no planning codes are returned, the selection is cleared and DataBind is called
            // with no data source.
            if (tblCodes.Rows.Count > 0)
            {
                lstMedia.DataSource = tblCodes;
                lstMedia.DataBind();
            }
            else
            {
                lstMedia.ClearSelection();
                lstMedia.DataSource = null;
                lstMedia.DataBind();
            }
        }

        protected void lstMedia_SelectedIndexChanged(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Switches the form between planning mode ("10") and normal search. Planning mode clears
        /// the calendar highlights, hides the agency, version, time, size, quality, type, price,
        /// field and download rows, shows the media list and avenue count, and relabels the button
        /// "Run". The other branch reverses this, marks the calendar days again, and refills media
        /// and advertisers for the new type.
        /// </summary>
        protected void lstMediaType_SelectedIndexChanged(object sender, EventArgs e)
        {
            
            if (lstMediaType.SelectedValue == "10")
            {

                calS.SpecialDays.Clear();
                calE.SpecialDays.Clear();
                pnlmsg.Visible = false;
                
                RowAgency.Visible = false;
                RowVersion.Visible = false;
                RowOptionStartTime.Visible = false;
                RowSize.Visible = false;
                RowQuality.Visible = false;
                RowTypeofAds.Visible = false;
                RowPriceFrom.Visible = false;
                RowReportFields.Visible = false;
                RowDownLoadAll.Visible = false;
                chkAllMedia.Visible = false;
                dvMediaList.Visible = true;
                btnSearchMap.Visible = false;
                FillMedia(Utility.ToInt(lstMediaType.SelectedValue));
                btnSearch1.Text = "Run";
                btnSearchMap1.Visible = false;
                drpAvenueCOunt.Visible = true;
                
            }
            else
            {
                drpAvenueCOunt.Visible = false;
                btnSearchMap1.Visible = true;
                btnSearch1.Text = "Search";
                SetCalendarDates();
                pnlmsg.Visible = true;
                
                RowAgency.Visible = true;
                RowVersion.Visible = true;
                RowOptionStartTime.Visible = true;
                RowSize.Visible = true;
                RowQuality.Visible = true;
                RowTypeofAds.Visible = true;
                RowPriceFrom.Visible = true;
                RowReportFields.Visible = true;
                RowDownLoadAll.Visible = true;
                chkAllMedia.Visible = true;
                // chkAllMedia is checked again on every switch back, and dvMediaList is hidden to
                // match it.
                chkAllMedia.Checked = true;
                dvMediaList.Visible = false;
                RowNegotiatedPrice.Visible = false;
                FillMedia(Utility.ToInt(lstMediaType.SelectedValue));
                FillAdvertisers();
            }
        }

        /// <summary>
        /// Makes a value usable inside a single-quoted DataTable.Select literal by doubling each
        /// quote, so O'Neil becomes O''Neil. A null value becomes an empty string.
        /// </summary>
        private static string EscapeFilterValue(string value)
        {
            return (value ?? string.Empty).Replace("'", "''");
        }

        /// <summary>
        /// Page method called by the brand autocomplete. It returns up to count brands whose name
        /// contains prefixText, each encoded as a name-and-ID suggestion. As a side effect it
        /// records in session whether the typed text equals exactly one brand name. A count of 0
        /// means 10.
        /// </summary>
        [WebMethod]
        public static string[] AutoComplete_FillBrand(string prefixText, int count)
        {
            if (count == 0)
            {
                count = 10;
            }

            // A negative count makes this constructor throw. A positive count also caps the loop
            // below.
            List<string> items = new List<string>(count);

            DataTable tbl = GetLookupDataSet().Tables[4];

            // The contains match feeds the suggestion list. The exact match feeds only the session
            // fallback.
            DataRow[] filteredRows = tbl.Select("BrandName LIKE '%" + EscapeFilterValue(prefixText) + "%'");
            DataRow[] filteredRows2 = tbl.Select("BrandName = '" + EscapeFilterValue(prefixText) + "'");

            try
            {
                // Only a single exact match is stored in the session, as column 0 plus the text in
                // column 2. Zero or several matches store 0 and empty text. btnSearch1_Click
                // falls back to these values when no item was picked from the suggestions.
                if (filteredRows2.Length == 1)
                {
                    HttpContext.Current.Session["OUTDOORUserWriteProductName"] = filteredRows2[0][0];
                    HttpContext.Current.Session["OUTDOORUserWriteProductNameText"] = filteredRows2[0][2];
                    
                    
                }
                else
                {
                    HttpContext.Current.Session["OUTDOORUserWriteProductName"] = 0;
                    HttpContext.Current.Session["OUTDOORUserWriteProductNameText"] = "";
                }
            }
            catch { }

            // Stops once count suggestions have been added: with count 10 and 25 matches, only the
            // first 10 in table order are returned.
            int i = 0;
            foreach (DataRow dr in filteredRows)
            {
                items.Add(AjaxControlToolkit.AutoCompleteExtender.CreateAutoCompleteItem(dr["BrandName"].ToString(), dr["BrandID"].ToString()));
                if (++i >= count)
                {
                    break;
                }
            }
            return items.ToArray();
        }

        /// <summary>
        /// Returns up to count products whose name contains prefixText. When contextKey is anything
        /// other than null, empty or "0", the results are narrowed to that brand. Nothing is
        /// written to session, so a product is used only when it is picked from the list.
        /// </summary>
        [WebMethod]
        public static string[] AutoComplete_FillProduct(string prefixText, int count, string contextKey)
        {

            string filter = "ProductName LIKE '%" + EscapeFilterValue(prefixText) + "%'";
            if (contextKey != null && contextKey != "" && contextKey != "0")
            {
                // The context key is appended as a numeric comparison, so the filter parses only
                // when it is a plain number such as 12.
                filter += " AND BrandID = " + contextKey;
            }
            if (count == 0)
            {
                count = 10;
            }

            List<string> items = new List<string>(count);

            DataTable tbl = GetLookupDataSet().Tables[8];
            DataRow[] filteredRows = tbl.Select(filter);


            int i = 0;
            foreach (DataRow dr in filteredRows)
            {
                items.Add(AjaxControlToolkit.AutoCompleteExtender.CreateAutoCompleteItem(dr["ProductName"].ToString(), dr["ProductID"].ToString()));
                if (++i >= count)
                {
                    break;
                }
            }
            return items.ToArray();

        }

        /// <summary>
        /// Works like the brand method, but runs the exact match first and stores -1 instead of 0
        /// when there is not exactly one match. The contains search for suggestions runs afterwards
        /// on the same table.
        /// </summary>
        [WebMethod]
        public static string[] AutoComplete_FillVersion(string prefixText, int count, string contextKey)
        {
            string filter = "ProdVersionName LIKE '%" + EscapeFilterValue(prefixText) + "%'";
            string filter2 = "ProdVersionName = '" + EscapeFilterValue(prefixText) + "'";
            if (count == 0)
            {
                count = 10;
            }

            List<string> items = new List<string>(count);

            DataTable tbl = GetLookupDataSet().Tables[9];
            DataRow[] filteredRows = tbl.Select(filter2);
            try
            {
                // Exactly one exact match is required. Columns 0 and 2 of that row are stored, as
                // in the brand method.
                if (filteredRows.Length == 1)
                {
                    HttpContext.Current.Session["OUTDOORVerUserWriteProductName"] = filteredRows[0][0];
                    HttpContext.Current.Session["OUTDOORVerUserWriteProductNameText"] = filteredRows[0][2];


                }
                else
                {
                    HttpContext.Current.Session["OUTDOORVerUserWriteProductName"] = -1;
                    HttpContext.Current.Session["OUTDOORVerUserWriteProductNameText"] = "";
                }
            }
            catch { }



            DataRow[] filteredRows2 = tbl.Select(filter);

            int i = 0;
            foreach (DataRow dr in filteredRows2)
            {
                items.Add(AjaxControlToolkit.AutoCompleteExtender.CreateAutoCompleteItem(dr["ProdVersionName"].ToString(), dr["ProdVersionID"].ToString()));
                if (++i >= count)
                {
                    break;
                }
            }
            return items.ToArray();
        }
        protected void btnSearch_Click(object sender, ImageClickEventArgs e)
        {
            
        }
        protected void btnSearchMap_Click(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Checked means all media, so the per-item list is hidden. Unchecked shows the list so
        /// items can be picked.
        /// </summary>
        protected void chkAllMedia_CheckedChanged(object sender, EventArgs e)
        {
            if (chkAllMedia.Checked)
                dvMediaList.Visible = false;
            else dvMediaList.Visible = true;
        }
        protected void drpAvenueCOunt_SelectedIndexChanged(object sender, EventArgs e)
        {
            
        }
        /// <summary>
        /// Validates the dates, gathers the selections and redirects. Planning mode goes to
        /// report-outdoorplanning.aspx with the dynamic row values left in session. Other types go
        /// to report-outdoor.aspx, or to report-outdoor-map.aspx when the sender is btnSearchMap1.
        /// This runs after Page_Load, so the rebuilt planning controls already hold the posted
        /// values.
        /// </summary>
        protected void btnSearch1_Click(object sender, EventArgs e)
        {
            bool ss, ee;
            // Each selected date is turned into short-date text and parsed back under the same
            // culture. A failed parse leaves DateTime.MinValue, which the clamp below raises to
            // the marker.
            ss = DateTime.TryParse(calS.SelectedDate.ToShortDateString(), out sDate);
            ee = DateTime.TryParse(calE.SelectedDate.ToShortDateString(), out eDate);

            
            // Any date earlier than the value Utility.ToDateTime returns for "01/01/2000" is
            // raised to that value; an unset date such as DateTime.MinValue is earlier. The check
            // below compares against 1 January 2000 built directly, so a date picked on exactly
            // that day is treated the same as no date.
            if (sDate < Utility.ToDateTime("01/01/2000"))
                sDate = Utility.ToDateTime("01/01/2000");
            if (eDate < Utility.ToDateTime("01/01/2000"))
                eDate = Utility.ToDateTime("01/01/2000");
                

            // The search runs only when neither date equals the marker.
            if (sDate != new DateTime(2000, 1, 1) && eDate != new DateTime(2000, 1, 1))
            {
                // mediaCodes is an instance field that starts empty for each page instance. If
                // items 4 and 7 are selected it ends as "4,7", and it stays empty when nothing is
                // selected.
                mediaTypeCode = Utility.ToInt(lstMediaType.SelectedValue);
                Session["SearchMediaCodes_outdoor"] = "";
                foreach (ListItem li in lstMedia.Items)
                    if (li.Selected)
                        mediaCodes += li.Value + ",";
                mediaCodes = mediaCodes.TrimEnd(',');
                Session["SearchMediaCodes_outdoor"] = mediaCodes;

                string planingText = string.Empty;
                // Second pass over lstMedia, collecting the selected item texts comma-joined under
                // planningText.
                Session["planningText"] = "";
                foreach (ListItem li in lstMedia.Items)
                    if (li.Selected)
                        planingText += li.Text + ",";
                planingText = planingText.TrimEnd(',');
                Session["planningText"] = planingText;
                
                // Third pass builds the codes again for the query string and keeps the texts as a
                // list, which the planning branch stores in session.
                string selMediaCodes = string.Empty;
                ArrayList selMediaText = new ArrayList();
                foreach (ListItem li in lstMedia.Items)
                    if (li.Selected)
                    {
                        selMediaCodes += li.Value + ",";
                        selMediaText.Add(li.Text);
                    }
                selMediaCodes = selMediaCodes.TrimEnd(',');

                

                /* code start for retriving value from Brand auto complete text box*/

                TextBox tbProductName = (TextBox)acBrand.FindControl("tbAutoComplete");
                // If no brand was picked from the suggestions, the brand stored by the
                // autocomplete call is used instead. When no exact match was found, that stored
                // value is 0, so no brand is chosen.
                if (Utility.ToInt(acBrand.SelectedValue) == 0)
                {
                    try
                    {
                        // Convert.ToInt32 throws if the key is missing or is not a number; the
                        // empty catch then leaves brandCode at 0. A stored 0 means no exact brand
                        // match, so brandCode also stays 0.
                        if (Convert.ToInt32(Session["OUTDOORUserWriteProductName"].ToString()) != 0)
                        {
                            brandCode = Utility.ToInt(Session["OUTDOORUserWriteProductName"].ToString());
                            product = Session["OUTDOORUserWriteProductNameText"].ToString();
                        }

                    }
                    catch { }
                }
                else
                {
                    brandCode = Utility.ToInt(acBrand.SelectedValue);
                    product = tbProductName.Text;
                }
                // product is reassigned from the brand text box whichever branch ran above. Only
                // brandCode keeps the session fallback here.
                product = tbProductName.Text;
                /* code end for retriving value from Brand auto complete text box*/

                string AvenuesCountBB = string.Empty;
                string AvenuesBBType = string.Empty;
                string AvenuesCarNames = string.Empty;

                if (lstMediaType.SelectedValue == "10")
                {
                    
                    // These are the lists Page_Load stored under these keys, one control per row.
                    // When a key holds no list, the matching session keys are not written below.
                    ArrayList liCarierName = (ArrayList)ViewState["ArrayListCarriers"];
                    ArrayList liBillBoardQuantity = (ArrayList)ViewState["ArrayListBillBoardQuantity"];
                    ArrayList liBillBoardType = (ArrayList)ViewState["ArrayListBillboardType"];
                    ArrayList liNegotiatedPrice = (ArrayList)ViewState["ArrayListNegotiatedPrice"];

                    ArrayList liCarierName2 = new ArrayList();
                    ArrayList liBillBoardQuantity2 = new ArrayList();
                    ArrayList liBillBoardType2 = new ArrayList();
                    ArrayList txtNeProce = new ArrayList();

                    ArrayList liExceptionalCaseAvenueName = (ArrayList)ViewState["arrExceptionalCaseAvenueName"];
                    ArrayList liExceptionalCaseAverageVehicle = (ArrayList)ViewState["arrExceptionalCaseAverageVehicle"];
                    ArrayList liExceptionalCaseBillBoardQuant = (ArrayList)ViewState["arrExceptionalCaseBillBoardQuant"];
                    ArrayList liExceptionalCaseCarrier = (ArrayList)ViewState["arrExceptionalCaseCarrier"];
                    ArrayList liExceptionalCaseBillBoardType = (ArrayList)ViewState["arrExceptionalCaseBillBoardType"];
                    ArrayList liExceptionalCaseNegoPrice = (ArrayList)ViewState["arrExceptionalCaseNegoPrice"];

                    ArrayList liExpAvenueName = new ArrayList();
                    ArrayList liExpAverageVehicle = new ArrayList();
                    ArrayList liExpBillBoardQuant = new ArrayList();
                    ArrayList liExpCarrier = new ArrayList();
                    ArrayList liExpBillBoardType = new ArrayList();
                    ArrayList liExpNegoPrice = new ArrayList();



                    if (liCarierName != null)
                    {

                        // All four lists are read at the same index i, relying on Page_Load having
                        // added one control to each per row. For the dropdowns, Text returns the
                        // selected value.
                        for (int i = 0; i < liCarierName.Count; i++)
                        {
                            DropDownList txtCarrierName = (DropDownList)liCarierName[i];
                            DropDownList txtBillBType = (DropDownList)liBillBoardType[i];                            
                            TextBox txtBBQuantity = (TextBox)liBillBoardQuantity[i];
                            TextBox txt = (TextBox)liNegotiatedPrice[i];

                            // AvenuesCountBB takes the carrier, AvenuesBBType takes the billboard
                            // type and AvenuesCarNames takes the quantity. Each value is added to
                            // the list for its own field, so the session lists line up row by row.
                            AvenuesCountBB = txtCarrierName.Text.ToString();
                            AvenuesBBType = txtBillBType.Text.ToString();
                            AvenuesCarNames = txtBBQuantity.Text;
                            liCarierName2.Add(AvenuesCountBB);
                            liBillBoardQuantity2.Add(AvenuesCarNames);
                            liBillBoardType2.Add(AvenuesBBType);
                            txtNeProce.Add(txt.Text);                            
                        }


                        Session["SelectedAvenuesCarrier"] = liCarierName2;
                        Session["SelectedAvenuesBillBoardType"] = liBillBoardType2;
                        Session["SelectedAvenuesBillBoardQuant"] = liBillBoardQuantity2;
                        Session["SelectedAvenueToSend"] = selMediaText;
                        Session["SelectedNegoPrice"] = txtNeProce;
                    }


                    // The six free-text lists are read at the same index i. All of them have the
                    // length set by drpAvenueCOunt when Page_Load built them.
                    if (liExceptionalCaseAvenueName != null)
                    {

                        for (int i = 0; i < liExceptionalCaseAvenueName.Count; i++)
                        {
                            TextBox txtAvenueName = (TextBox)liExceptionalCaseAvenueName[i];
                            liExpAvenueName.Add(txtAvenueName.Text);

                            TextBox txtAverageVehicle = (TextBox)liExceptionalCaseAverageVehicle[i];
                            liExpAverageVehicle.Add(txtAverageVehicle.Text);

                            TextBox txtBill = (TextBox)liExceptionalCaseBillBoardQuant[i];
                            liExpBillBoardQuant.Add(txtBill.Text);

                            TextBox txtCarrierNam = (TextBox)liExceptionalCaseCarrier[i];
                            liExpCarrier.Add(txtCarrierNam.Text);

                            TextBox txtbBoardType = (TextBox)liExceptionalCaseBillBoardType[i];
                            liExpBillBoardType.Add(txtbBoardType.Text);

                            TextBox txtNegtiProc = (TextBox)liExceptionalCaseNegoPrice[i];
                            liExpNegoPrice.Add(txtNegtiProc.Text);
                            
                        }
                        Session["ExceptionalCaseAvenueName"] = liExpAvenueName;
                        Session["ExceptionalCaseAverageVehicle"] = liExpAverageVehicle;
                        Session["ExceptionalCaseBillBoardQuantity"] = liExpBillBoardQuant;
                        Session["ExceptionalCaseCarrier"] = liExpCarrier;
                        Session["ExceptionalCaseBillBoardType"] = liExpBillBoardType;
                        Session["ExceptionalCaseNegoPrice"] = liExpNegoPrice;
                    }


                    // Dates go out with slashes replaced by underscores, so 01/01/2000 becomes
                    // 01_01_2000. mc carries whether chkAllMedia is checked. Advertiser, sector,
                    // subsector and category are sent as the selected items' display text, not
                    // their IDs, and UrlPathEncode is applied to the whole URL.
                    Response.Redirect(Server.UrlPathEncode(string.Format("report-outdoorplanning.aspx?sd={0}&ed={1}&mtc={2}&mc={3}&smc={4}&adv={5}&s={6}&ss={7}&cc={8}&np={9}&product={10}",
                        sDate.ToShortDateString().Replace("/", "_"), eDate.ToShortDateString().Replace("/", "_"), mediaTypeCode, chkAllMedia.Checked, selMediaCodes, lstAdvertiser.SelectedItem.ToString(), lstSector.SelectedItem.ToString(), lstSubSector.SelectedItem.ToString(), lstCategory.SelectedItem.ToString(), txtnEGOTIATEDpRICE.Text.ToString(), product)));
                }
                else
                {
                    // Each of the three download options needs a specific selection. The first
                    // check that fails shows a message box and returns before any redirect.
                    DownloadOnly = chkDownload.Checked;
                    if (DownloadOnly && lstCategory.SelectedItem.Text == "- ALL -")
                    {
                        AjaxFuncs.MsgBox(this.Page, "To download all the videos, audios, or images related to your category, u must select the category.");
                        return;
                    }

                    DownloadOnlyAdvertiser = chkDownloadAdvertiser.Checked;
                    if (DownloadOnlyAdvertiser && lstAdvertiser.SelectedItem.Text == "- ALL -")
                    {
                        AjaxFuncs.MsgBox(this.Page, "To download all the videos, audios, or images related to your advertiser, u must select the advertiser.");
                        return;
                    }

                    programCode = 0;
                    // Codes come from the list values, where "- ALL -" is "0". The display texts
                    // read next go into the z-prefixed query values.
                    sectorCode = Utility.ToInt(lstSector.SelectedValue);
                    subSectorCode = Utility.ToInt(lstSubSector.SelectedValue);
                    categoryCode = Utility.ToInt(lstCategory.SelectedValue);
                    advertiserCode = Utility.ToInt(lstAdvertiser.SelectedValue);

                    sector = lstSector.SelectedItem.Text;
                    subsector = lstSubSector.SelectedItem.Text;
                    category = lstCategory.SelectedItem.Text;
                    advertiser = lstAdvertiser.SelectedItem.Text;
                    agency = lstAgency.SelectedItem.Text;

                    /* code start for retriving value from Brand auto complete text box*/
                    if (Utility.ToInt(acBrand.SelectedValue) == 0)
                    {
                        try
                        {
                            // Same fallback as in the section above. Here, product keeps the
                            // session text when the fallback applies, because no later line
                            // overwrites it.
                            if(Convert.ToInt32(Session["OUTDOORUserWriteProductName"].ToString()) != 0)
                            {
                                brandCode = Utility.ToInt(Session["OUTDOORUserWriteProductName"].ToString());
                                product = Session["OUTDOORUserWriteProductNameText"].ToString();
                            }
                                
                        }   
                        catch { }
                    }
                    else
                    {
                        brandCode = Utility.ToInt(acBrand.SelectedValue);
                        TextBox tbBrandName = (TextBox)acBrand.FindControl("tbAutoComplete");
                        product = tbBrandName.Text;
                    }
                    /* code end for retriving value from Brand auto complete text box*/

                    //If User Selects brand "- ALL -" and checks the download only product then we would give error message
                    DownloadOnlyProduct = chkDownloadProduct.Checked;
                    // brandCode is 0 both when no brand was picked and when no exact match was
                    // stored. Either case blocks the download-by-product option.
                    if (DownloadOnlyProduct && brandCode == 0)
                    {
                        AjaxFuncs.MsgBox(this.Page, "To download all the videos, audios, or images related to your product, u must select the product.");
                        return;
                    }

                    // Product has no session fallback, so only a pick from the product suggestions
                    // gives a non-zero code.
                    productCode = Utility.ToInt(acProduct.SelectedValue);

                    
                    
                    /* code start for retriving value from Version auto complete text box*/
                    if (Utility.ToInt(acVersion.SelectedValue) == 0)
                    {
                        try
                        {
                            // A -1 stored by AutoComplete_FillVersion passes this test, giving
                            // versionCode -1 with empty version text. Before any version lookup,
                            // the 0 set in Page_Load leaves versionCode at 0.
                            if (Convert.ToInt32(Session["OUTDOORVerUserWriteProductName"].ToString()) != 0)
                            {
                                versionCode = Utility.ToInt(Session["OUTDOORVerUserWriteProductName"].ToString());
                                version = Session["OUTDOORVerUserWriteProductNameText"].ToString();
                            }
                                
                        }   
                        catch { }
                    }
                    else
                    {
                        versionCode = Utility.ToInt(acVersion.SelectedValue);
                        TextBox tbVersion = (TextBox)acVersion.FindControl("tbAutoComplete");
                        version = tbVersion.Text;
                    }
                    /* code end for retriving value from Version auto complete text box*/


                    agencyCode = Utility.ToInt(lstAgency.SelectedValue);
                    sTime = Utility.ToInt(lstStartTime.SelectedValue);
                    eTime = Utility.ToInt(lstEndTime.SelectedValue);
                    quality = lstQuality.SelectedValue;
                    size = Utility.ToInt(lstSize.SelectedValue);
                    typeOfAds = Utility.ToInt(lstTypeOfAds.SelectedValue);
                    // An empty price box means 0; any other text goes through Utility.ToInt.
                    sPrice = (tbPriceFrom.Text != "") ? Utility.ToInt(tbPriceFrom.Text) : 0;
                    ePrice = (tbPriceTo.Text != "") ? Utility.ToInt(tbPriceTo.Text) : 0;
                    firstAppearanceOnly = chkFirstAppearance.Checked;

                    string cols = "";
                    // Selected field values are joined with ", " and the trailing separator is cut
                    // at the last comma, so fields A and B give "A, B". With none selected, cols
                    // stays empty.
                    foreach (ListItem li in lstFields.Items)
                    {
                        if (li.Selected)
                        {
                            cols += li.Value + ", ";
                        }
                    }
                    if (cols.Contains(",")) cols = cols.Substring(0, cols.LastIndexOf(","));
                    
                    string url="";
                    // The handler serves both buttons: the sender's ID selects the map report for
                    // btnSearchMap1 and the list report otherwise. The cast requires the sender to
                    // be a Button.
                    if(((Button)sender).ID == "btnSearchMap1")
                    {
                        url = "report-outdoor-map.aspx";
                    }
                    else
                    {
                        url = "report-outdoor.aspx";
                    }

                    // Numeric codes and flags go in as plain values, while the display texts are
                    // URL-encoded one by one before the whole URL passes through UrlPathEncode.
                    Response.Redirect(Server.UrlPathEncode(string.Format(url + "?sd={0}&ed={1}&mtc={2}&mc={3}&s={4}&ss={5}&cc={6}&adv={7}&brnd={8}&prod={9}&ver={10}&agn={11}&st={12}&et={13}&sp={14}&ep={15}&size={16}&quality={17}&typeOfads={18}&fa={19}&cols={20}&down={21}&zs={22}&zss={23}&zc={24}&zad={25}&zag={26}&zp={27}&zve={28}&downpro={29}&downadv={30}",
                        sDate.ToShortDateString().Replace("/", "_"), eDate.ToShortDateString().Replace("/", "_"), mediaTypeCode, chkAllMedia.Checked, sectorCode, subSectorCode, categoryCode, advertiserCode, brandCode, productCode, versionCode, agencyCode, sTime, eTime, sPrice, ePrice, size, quality, typeOfAds, firstAppearanceOnly, cols,DownloadOnly,Server.UrlEncode(sector),Server.UrlEncode(subsector),Server.UrlEncode(category),Server.UrlEncode(advertiser),Server.UrlEncode(agency),Server.UrlEncode(product),Server.UrlEncode(version),DownloadOnlyProduct,DownloadOnlyAdvertiser)));
                }
            }
            else
            {
                // Reached when either date still equals the marker after clamping.
                // ScriptManager.RegisterStartupScript delivers the alert on partial postbacks as
                // well as full ones.
                string Script = "alert(\"Please select date first!\");";
                ScriptManager.RegisterStartupScript(this, GetType(), "ServerControlScript", Script, true);
            }

        }

    }

}
