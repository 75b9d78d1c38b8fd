/*
 * Restores a per-user backup of the I/O library configuration. It reads the install base directory
 * from the local machine registry, copies backed-up interface config files over the installed
 * ones, and moves backed-up etc subdirectories into place where they are absent. It then recreates
 * registry keys and writes values from an XML data set. Main does all the work and never shows the
 * form. The backup is deleted only when every registry step succeeded.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.IO;
using Microsoft.Win32;

namespace RestoreIOLibConfig
{
	/// <summary>
	/// Summary description for Form1.
	/// </summary>
	public class Form1 : System.Windows.Forms.Form
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public Form1()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(104, 0);
			this.Name = "Form1";
			this.Text = "Form1";

		}
		#endregion

		/// <summary>
	   /// Restores the Backup of IO Libaries
	   /// </summary>
		[STAThread]
		static void Main() 
		{
         // If the suite's registry key is absent, nothing is restored.
         RegistryKey key= Registry.LocalMachine.OpenSubKey("SOFTWARE\\Agilent\\IO Libraries Suite\\CurrentVersion");
         if(key==null)
         {
            return;
         }

         string appDataMachinedir = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
			string wvxiBaseDir	= key.GetValue("BaseDir").ToString();
			string wintfcfg = wvxiBaseDir + @"\intfcfg";			
			string wvxietc = appDataMachinedir + @"\Agilent\Agilent IO Libraries\VXI\etc";
			key.Close();
		   
         string appDataUserdir = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
			string bakdir		= appDataUserdir + @"\agtIOInfo";
			string regFile    = bakdir + @"\ioRegInfo.xml";
			string intfcfg    = bakdir + @"\intfcfg";
			string etc        = bakdir + @"\etc";

         // Both the backup folder and its XML registry snapshot must exist, or the program exits
         // without changing anything.
         if(!Directory.Exists(bakdir) || !File.Exists(regFile))
			{			
				return;
			}

			DirectoryInfo dInfo= new DirectoryInfo(intfcfg);
			DirectoryInfo scpidir= new DirectoryInfo(etc);
			FileInfo[] files = dInfo.GetFiles();
			DirectoryInfo[] scpidirs = scpidir.GetDirectories();
			string sourcedir;
			string destinationdir;
			foreach (FileInfo fi in files) 
			{
				sourcedir=intfcfg + "\\" + fi.Name;
				destinationdir = wintfcfg  + "\\" + fi.Name;
				// Passing true overwrites any installed file with the same name.
				File.Copy(sourcedir, destinationdir, true);
			}
			foreach (DirectoryInfo di in scpidirs) 
			{
				sourcedir=etc + "\\" + di.Name;
				destinationdir = wvxietc + "\\" + di.Name;
				// Installed directories that already exist are left untouched, and their backup
				// copies stay where they are.
				if (!Directory.Exists(destinationdir))
				{
					Directory.Move(sourcedir, destinationdir);
				}
			}


			DataSet iODS = new DataSet("IORegInfo");
			// ReadSchema applies the schema stored in the file, so the two tables and their
			// columns are defined before the rows are read.
			iODS.ReadXml(regFile,XmlReadMode.ReadSchema);
						
			DataTable iODT = iODS.Tables["IORegEntries"];
			DataTable subKeyDT = iODS.Tables["RegValueNames"];
			bool restoreFailed = false;

			foreach(DataRow iORow in iODT.Rows)
			{
				string regEntries = iORow["RegEntries"].ToString();
				try
				{
				  // CreateSubKey opens or creates each key path, so the value loop below can open
				  // it. A failure is only recorded and the loop continues.
				  RegistryKey regKey = Registry.LocalMachine.CreateSubKey(regEntries);
				  if(regKey != null)
				  {
					  regKey.Close();
				  }
				}
				catch(System.Exception)
				{
					restoreFailed = true;
				}
			}
				
			// Every value is written as a string because it is read through ToString. A key that
			// cannot be opened is skipped without marking a failure.
			foreach(DataRow subKeyRow in subKeyDT.Rows)
			{
				string subKeyName = subKeyRow["SubKeyName"].ToString();
				string valuename = subKeyRow["ValueName"].ToString();
				string value = subKeyRow["Value"].ToString();
				try
				{
					RegistryKey regKey = Registry.LocalMachine.OpenSubKey(subKeyName, true);
					if(regKey != null)
					{
						regKey.SetValue(valuename, value);
						regKey.Close();
					}
				}
				catch(System.Exception)
				{
					restoreFailed = true;
				}
			}

         //Delete the backup directory, kept when a registry entry could not be restored
         if(!restoreFailed)
         {
            Directory.Delete(bakdir,true);
         }
		}
	}
}
