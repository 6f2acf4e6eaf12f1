/*
 * Lets the user search for a German town and street with an OpenStreetMap search provider and pick
 * one of the found locations. The caller's list is cleared and then filled with the results, and
 * the list box shows one row per entry. The Get Coords button disables the form and posts the
 * search to the message loop. The provider's completion handler refills the list and re-enables
 * the form, and the layer's error handler also re-enables it. When the form is built with internet
 * false, a large centred notice is laid over the form when it is first shown.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraMap;

namespace ZALRINIX
{
	public partial class TownSelectForm : DevExpress.XtraEditors.XtraForm
	{
		/// <summary>
		/// Holds the entry of resultList at the list box's selected index, or null when no row is
		/// selected.
		/// </summary>
		public LocationInformation selection;
		private System.IAsyncResult asyncResult;
		/// <summary>
		/// This is the caller's list, shared by reference. List box rows are matched to it by
		/// index, so both must be rebuilt together.
		/// </summary>
		private List<LocationInformation> resultList;
		private delegate void DoSearch();
		private OsmSearchDataProvider searchProvider = new OsmSearchDataProvider();
		/// <summary>
		/// Hosts the InformationLayer that runs searchProvider, which is wired up in the
		/// constructor.
		/// </summary>
		private MapControl mapControl = new MapControl();
		private bool	internet;

		public TownSelectForm (List<LocationInformation> resultList, bool internet)
		{
			// Sets TLS 1.2 for the whole process before any search request is made.
			ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
			InitializeComponent ();

			try {
				this.resultList = resultList;
				// Empties the caller's list so that results from earlier searches are not shown.
				resultList.Clear ();

				searchProvider.SearchCompleted += new SearchCompletedEventHandler (searchDataProvider_SearchCompleted);
				Init ();

				hyperlinkLabelControlSearchLicense.Text = ZALRINIX.Properties.Text_Common.LicenseSearch;

				InformationLayer informationLayer = new InformationLayer ();
				mapControl.Layers.Add (informationLayer);
				searchProvider.WebRequest += new MapWebRequestEventHandler (SearchProvider_WebRequest);
				informationLayer.DataProvider = searchProvider;
				informationLayer.Error += new MapErrorEventHandler (InfoLayer_Error);
				
				this.internet = internet;
			}
			catch (Exception) {
			}
		}

		/// <summary>
		/// Sets the referer and user agent on each web request the search provider sends.
		/// </summary>
		void SearchProvider_WebRequest (object sender, MapWebRequestEventArgs e)
		{
			try {
				e.Referer = "http://www.product-site.example";
				e.UserAgent = "MINEA";
			}
			catch (Exception) {
			}
		}

		private void Provider_WebRequest (object sender, MapWebRequestEventArgs e)
		{
			e.Referer = "http://www.map-vendor.example";
			e.UserAgent = "eqmapgermany";
		}

		private void InfoLayer_Error (object sender, MapErrorEventArgs e)
		{
			try {
			}
			finally {
				// Re-enables the form after a layer error, so a failed search does not leave it
				// locked.
				this.Enabled = true;
			}
		}

		private void Init ()
		{
			try {
				listBoxControlResult.Items.Clear ();
				foreach (LocationInformation li in resultList) {
					listBoxControlResult.Items.Add (String.Format ("Ort: {0} - Lat={1} Long={2}", li.DisplayName, li.Location.Latitude, li.Location.Longitude));
				}
			}
			catch (Exception) {
			}
		}

		private void ListBoxControlResult_SelectedIndexChanged (object sender, EventArgs e)
		{
			try {
				int	index = listBoxControlResult.SelectedIndex;
				if (index >= 0)
					selection = resultList [index];
				else
					selection = null;
			}
			catch (Exception) {
			}
		}

		private void SimpleButtonCancel_Click (object sender, EventArgs e)
		{
			Close ();
		}

		private void SimpleButtonGetCoords_Click (object sender, EventArgs e)
		{
			try {
				// The search runs only when a town is entered; the street may be empty.
				if (textEditTown.Text != "") {
					this.Enabled = false;
					resultList.Clear ();

					// Queues SearchAsync on the UI thread's message loop, so this handler returns
					// before the search starts.
					asyncResult = this.BeginInvoke (new DoSearch (SearchAsync));
				}
			}
			catch (Exception) {
			}
		}

		private void SearchAsync ()
		{
			try {
				// No EndInvoke of this very call here: on the UI thread .NET returns at once, Mono waits forever.

				searchProvider.Search ("Deutschland, " + textEditTown.Text + "," + this.textEditStreet.Text);
			}
			catch (Exception) {
			}
		}

		private void searchDataProvider_SearchCompleted (object sender, SearchCompletedEventArgs e)
		{
			try {
				SearchRequestResult result = e.RequestResult;
				// On a result code other than Success, the list stays empty because it was cleared
				// on click, and Init then shows an empty list box.
				if (result.ResultCode == RequestResultCode.Success) {
					foreach (LocationInformation location in result.SearchResults) {
						resultList.Add (location);
					}
				}
				Init ();
			}
			catch (Exception) {
			}
			finally {
				// Runs even if filling the list throws, so the form is never left disabled.
				this.Enabled = true;
			}
		}

		private void SelectForm_Shown (object sender, EventArgs e)
		{
			try {
				this.textEditTown.Focus ();
				if (!internet) {
					var label	= new LabelControl ();
					Controls.Add (label);
					label.AutoSizeMode = LabelAutoSizeMode.Vertical;
					label.Width			= 500;
					label.Font			= new System.Drawing.Font (label.Font.FontFamily, 30);
					label.Text			= ZALRINIX.Properties.Text_DIN_EN_1998_NA_DE_common.NoInternet_MsgAddress;
					// Centres the label, e.g. a form 800 wide and a label 500 wide give x = 150.
					label.Location		= new System.Drawing.Point (this.Width / 2 - label.Width / 2, this.Height / 2 - label.Height / 2);
					label.BringToFront ();
				}
			}
			catch (Exception) {

			}
		}
	}
}
