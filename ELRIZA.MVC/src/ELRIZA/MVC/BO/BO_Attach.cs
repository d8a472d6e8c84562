/*
 * Keeps attachment rows in the local database through MyDataBase, applies server inbox messages to
 * them, and downloads their files. ProcessData inserts, updates or deletes a row matched by BO_ID,
 * and sets IsDownload back to false on every insert or update. DownloadFile then takes one pending
 * row with EntityType 11 and marks it downloaded before fetching it. It writes the file under a
 * public Pictures subfolder named after the BO_Library row for EntityIds. If any step throws, it
 * clears the flag again. IsInsideFolder keeps the written path inside that subfolder.
 */
using System;
using ELRIZA.MVC.SQLite;
using System.IO;
using ELRIZA.MVC.SQL;
using System.Linq;
using System.Net;
using System.Collections.Generic;
using Java.IO;
using Android.OS;
using File = Java.IO.File;
using Environment = Android.OS.Environment;

namespace ELRIZA.MVC.BO
{
	public class BO_Attach: IBusinessEntity
	{
		/// <summary>
		/// New rows start as not downloaded, so GetNonDown can pick them once they are saved.
		/// </summary>
		public BO_Attach ()
		{
			IsDownload = false;
		}

		#region IBusinessEntity implementation

		[AutoIncrement, PrimaryKey]
		public int	ID	{	get; set;	}

		public int 	BO_ID	{	get; set;	}

		public int 	EntityType	{	get; set;	}

		public  long EntityIds	{	get; set;	}

		public string 	Name		{	get; set;	}

		public string	Url			{	get; set;	}

		public bool IsDownload {	get; set;	}

		#endregion

		#region IBusinessExtended implementation

		public void Delete ()
		{
			MyDataBase.DeleteItem<BO_Attach>( ID );
		}

		public void Save ()
		{
			MyDataBase.SaveItem<BO_Attach>( this );
		}

		#endregion

		public override string ToString ()
		{
			return string.Format ("[BO_Attach: ID={0}, EntityType={1}, EntityIds={2}, Name={3}, Url={4}]", ID, EntityType, EntityIds, Name, Url);
		}

		public static List<BO_Attach> GetAllForTypeAndID(int Type,int ID)
		{
			List<BO_Attach> lstAttachs = new List<BO_Attach> ();

			try 
			{
				// The result is sorted by Name. If the query throws, the exception is swallowed
				// and the empty list is returned.
				lstAttachs = MyDataBase.me.Table<BO_Attach>().Where( i => i.EntityIds ==  ID  && i.EntityType == Type).OrderBy(i => i.Name).ToList();
			} 
			catch (Exception ex) {
			}
			return lstAttachs;
		}

		public static BO_Attach GetByBOID(int ID)
		{
			BO_Attach curAttach = new BO_Attach ();

			try {
				// Returns null when no row matches. If the query throws, the caller gets the new
				// unsaved instance with ID 0 instead of null.
				curAttach = MyDataBase.me.Table<BO_Attach>().Where( i => i.BO_ID == ID ).FirstOrDefault();
			} catch (Exception ex) {
			}

			return curAttach;
		}

		/// <summary>
		/// One attachment, keyed by its server id (BO_ID = OutboxObjectId). A new or changed one is
		/// marked not downloaded, so DownloadFile fetches it from Url.
		/// </summary>
		internal static void ProcessData(BO_Inbox Message)
		{
			// The lookup comes before the event check so that a Delete can remove an existing row.
			// A Delete for an unknown id does nothing.
			BO_Attach curAttach = GetByBOID (Message.OutboxObjectId);
			if (Message.OutboxEventType == BO_Inbox_EventType.Delete) {
				if (curAttach != null)
					curAttach.Delete ();
				return;
			}
			// The JSON is parsed only for non-delete events. A missing or non-numeric EntityType
			// or EntityIds makes the cast throw, so nothing is saved.
			Newtonsoft.Json.Linq.JObject jo = Newtonsoft.Json.Linq.JObject.Parse (Message.OutboxJSON);
			if (curAttach == null)
				curAttach = new BO_Attach ();
			curAttach.BO_ID = Message.OutboxObjectId;
			curAttach.EntityType = (int)jo ["EntityType"];
			curAttach.EntityIds = (long)jo ["EntityIds"];
			curAttach.Name = (string)jo ["Name"];
			curAttach.Url = (string)jo ["Url"];
			curAttach.IsDownload = false;
			curAttach.Save ();
		}

		public static BO_Attach GetNonDown()
		{
			BO_Attach curAttach = new BO_Attach ();

			try {
				// Returns null when every type-11 row is already downloaded. That null makes
				// DownloadFile do nothing.
				curAttach = MyDataBase.me.Table<BO_Attach>().Where( i => i.EntityType == 11 && i.IsDownload == false ).FirstOrDefault();
			} catch (Exception ex) {
			}

			return curAttach;
		}

		public static void DownloadFile()
		{
			// Only one attachment is handled per call. ServerHelperBis starts a new thread for
			// this after each idle poll.
			var cur = GetNonDown ();

			try {

				if(cur!=null)
				{

				// The row is saved as downloaded before the network work starts, so a later call
				// skips it while it is in progress. The catch undoes this on failure.
				cur.IsDownload = true;
				cur.Save();

				var uri = new Uri(cur.Url);
				var request = (System.Net.HttpWebRequest)System.Net.WebRequest.Create(uri);
				request.Method = "GET";

				File sdDir =    Environment.GetExternalStoragePublicDirectory(Environment.DirectoryPictures);
				File folder = new Java.IO.File (sdDir, "DalriRexFile");
				// The subfolder is the Name of the library whose BO_ID equals EntityIds cast to
				// int. If no such row exists, dereferencing null throws and the catch clears the
				// flag for a retry.
				File asset = new Java.IO.File (folder, BO_Library.GetByBOID ((int)cur.EntityIds).Name);

				// Despite its name, outDir is the target file itself, asset/Name.
				File outDir = new Java.IO.File (asset, cur.Name);

				// Name comes from the server, so a value such as "../x" could resolve outside
				// DalriRexFile; in that case nothing is written and the row stays marked as
				// downloaded.
				if (!IsInsideFolder (folder, outDir)) {
					return;
				}

				// The old file is removed first. FileMode.OpenOrCreate does not truncate, so a
				// shorter new download would otherwise keep the old file's trailing bytes.
				if (outDir.Exists ()) {
					outDir.Delete ();
				}

				var writer = new System.IO.FileStream (outDir.Path, FileMode.OpenOrCreate);


				var response = (System.Net.HttpWebResponse)request.GetResponse();

				using (StreamReader str = new StreamReader(response.GetResponseStream ()))
				{

					// Raw bytes are copied from the BaseStream in chunks of up to 1024 bytes. The
					// StreamReader itself never decodes text.
					byte[] buffer = new byte[1024];
					int bytesRead = 0;
					int total = 0;

					while ((bytesRead = str.BaseStream.Read (buffer, 0, 1024)) > 0) {
						writer.Write (buffer, 0, bytesRead);
						total = total + bytesRead;

					}
				}

				writer.Close ();

				}

			} catch (Exception ex) {
				if(cur!=null)
				{
				// Any failure, such as a bad Url, a network error or an I/O error, puts the row
				// back to not downloaded, so the next DownloadFile call retries it.
				cur.IsDownload = false;
				cur.Save();
				}

			}
	
			
		}

		/// <summary>
		/// Compares canonical paths so symlinks and ".." are resolved. The trailing separator stops
		/// a sibling such as "DalriRexFile2" from matching "DalriRexFile".
		/// </summary>
		private static bool IsInsideFolder(File baseDir, File target)
		{
			// Example: base /p/DalriRexFile becomes /p/DalriRexFile/. The target
			// /p/DalriRexFile/Lib/a.pdf passes, while /p/DalriRexFile/../x resolves to /p/x and
			// fails.
			string basePath = baseDir.CanonicalPath;
			if (!basePath.EndsWith (File.Separator, StringComparison.Ordinal)) {
				basePath = basePath + File.Separator;
			}
			return target.CanonicalPath.StartsWith (basePath, StringComparison.Ordinal);
		}
	}
}
