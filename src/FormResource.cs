/*
 * Holds one 16x16 image list with a transparent background, loaded from the embedded
 * "imgList.ImageStream" resource and exposed through IconList. The container constructor also adds
 * the component to that container.
 */
namespace MELDADEX.POP
{
	using System.Drawing;
	using System.ComponentModel;

    using MELDADEX.RMSPOP.BO;
    using MELDADEX.RMSPOP.Common;
    using MELDADEX.RMSPOP.Globals;

	public class FormResource : System.ComponentModel.Component
	{
		private System.Windows.Forms.ImageList imgList;
		private System.ComponentModel.IContainer components;

		public FormResource(System.ComponentModel.IContainer container)
		{
			container.Add(this);
			InitializeComponent();
		}

		public FormResource()
		{
			//This call is required by the Windows.Forms Component Designer.
			InitializeComponent();
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// The image list was created inside components, so disposing components here disposes
			// it too; when disposing is false, only the base cleanup runs.
			if (disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FormResource));
			this.imgList = new System.Windows.Forms.ImageList(this.components);
			// 
			// imgList 
			// 
			this.imgList.ImageSize = new System.Drawing.Size(16, 16);
			this.imgList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgList.ImageStream")));
			this.imgList.TransparentColor = System.Drawing.Color.Transparent;

		}
		#endregion

		public System.Windows.Forms.ImageList IconList
		{
			get
			{
				return imgList;
			}
		}

	}
}
