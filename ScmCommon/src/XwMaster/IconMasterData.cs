/*
 * Holds one icon row: a numeric id plus a name, asset path and file name. Only the id goes through
 * Utility.TryParseInt. Cell positions come from the private Column enum, and a row with fewer than
 * four cells is rethrown with the class name and its first cell.
 */
using System;
using Scm.Common.Packet;
using Scm.Common.Master;
using Scm.Common;

namespace Scm.Common.XwMaster
{
	public class IconMasterData : IScmMasterData
	{
		private readonly int id;
		private readonly string name;
		private readonly string assetPath;
		private readonly string filename;

		public int ID{
			get{ return id; }
		}
        public string Name
        {
            get { return name; }
        }
		public string AssetPath {
			get { return assetPath; }
		}
		public string Filename {
			get { return filename; }
		}

		public IconMasterData(string[] masterData)
		{
			try
			{
				this.id 		= Utility.TryParseInt(masterData[(byte)Column.Id], 0);
                // The three string cells are stored exactly as given, with no parsing or trimming.
                this.name 		= masterData[(byte)Column.Name];
				this.assetPath 	= masterData[(byte)Column.AssetPath];
				this.filename 	= masterData[(byte)Column.Filename];
			}catch (IndexOutOfRangeException e){
				if(0 < masterData.Length){
					throw new IndexOutOfRangeException(" IconMasterData : Num Of Column Error " + masterData[0], e);
				}else{
					throw new IndexOutOfRangeException(" IconMasterData : Num Of Column Error Empty", e);
				}
			}
			catch (FormatException e)
			{
				if(0 < masterData.Length){
					throw new FormatException(" IconMasterData : " + masterData[0], e);
				}else{
					throw new FormatException(" IconMasterData : Empty", e);
				}
			}
		}

		private enum Column : byte
		{
			Id,
            Name,
			AssetPath,
			Filename,
		}
	}
}
