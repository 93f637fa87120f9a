// Stand-in for the framework's file helpers. Opening a folder in the file manager is only logged.
using System;
using System.IO;
using DVDVideoSoft.AppFx;

namespace DVDVideoSoft.Utils
{
	public static class FileUtils
	{
		public enum DvsFolderType
		{
			CommonLib
		}

		/// <summary>
		/// There is no shared library folder here: the empty path leaves the working folder as it is.
		/// </summary>
		public static string GetDvsPath(DvsFolderType type)
		{
			return "";
		}

		public static string GetMyVideoFolderPath()
		{
			string path = Environment.GetFolderPath(Environment.SpecialFolder.MyVideos);
			return path != "" ? path : Environment.GetFolderPath(Environment.SpecialFolder.Personal);
		}

		/// <summary>
		/// "a.mp4" gives "a(1).mp4", or the first higher index whose file does not exist yet.
		/// </summary>
		public static string AppendIndexToFileName(string path)
		{
			string start = Path.Combine(Path.GetDirectoryName(path), Path.GetFileNameWithoutExtension(path));
			string result;
			int index = 0;
			do
			{
				index++;
				result = start + "(" + index + ")" + Path.GetExtension(path);
			}
			while (File.Exists(result));
			return result;
		}

		public static void OpenContainingFolder(string path)
		{
			DvsMain.Log.Info("Open folder: " + Path.GetDirectoryName(path));
		}
	}
}
