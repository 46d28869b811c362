/*
 * Builds a character record from one row of text cells: an id, display name and description,
 * speed, two resist values, deck cost, rebuild time and four asset strings. After the cells are
 * read, the id is looked up in CharaNameMaster and CharaDescriptionMaster. A hit is kept and takes
 * priority over the row's own text whenever Name or Description is read. Because the lookups run
 * only in the constructor, those two masters need their entries in place before this row is built;
 * otherwise the row's own text is used for the life of the object.
 */
namespace Scm.Common.XwMaster
{
    using System;
    using Scm.Common.XwMaster;
    using Scm.Common.Master;

    public class CharaMasterData: IScmMasterData
    {
        /// <summary>
        /// Twelve columns indexed 0 to 11 in declaration order, so IconFile is cell 11 and a row
        /// needs at least twelve cells.
        /// </summary>
        private enum Column : byte
        {
            Id,
            Name,
            Description,
            Speed,
            FalterResist,
            DownResist,
            DeckCost,
            RebuildTime,
            AssetPath,
            BoardAssetPath,
            IconAssetPath,
            IconFile
        }

        private readonly int id;
        private readonly string description;
        private readonly string name;
        private readonly float speed;
        private readonly int falterResist;
        private readonly int downResist;
        private readonly int deckCost;
        private readonly int rebuildTime;
        private readonly string assetPath;
        private readonly string boardAssetPath;
        private readonly string iconAssetPath;
        private readonly string iconFile;
        /// <summary>
        /// Null when the name lookup found nothing; the Name property then falls back to the name
        /// cell.
        /// </summary>
        private readonly CharaNameMasterData charaNameMaster;
        /// <summary>
        /// Null when the description lookup found nothing; Description then returns the row's
        /// description cell.
        /// </summary>
        private readonly CharaDescriptionMasterData charaDescriptionMaster;

        public int ID { get { return this.id; } }
        /// <summary>
        /// The choice is made on each read, but since both fields are readonly it always gives the
        /// same result for a given object.
        /// </summary>
        public string Description { get { return this.charaDescriptionMaster != null ? this.charaDescriptionMaster.Description : this.description; } }
        public string Name { get { return this.charaNameMaster != null ? this.charaNameMaster.Name : this.name; } }
        public float Speed { get { return this.speed; } }
        public int FalterResist { get { return this.falterResist; } }
        public int DownResist { get { return this.downResist; } }
        public int DeckCost { get { return this.deckCost; } }
        public int RebuildTime { get { return this.rebuildTime; } }

        public CharaMasterData(string[] masterData)
        {
            try
            {
                this.id = Utility.TryParseInt(masterData[(int)Column.Id], 0);
                this.name = masterData[(int)Column.Name];
                this.description = masterData[(int)Column.Description];
                // Speed is the only value parsed as float, through Utility.TryParseFloat with 0 as
                // the second argument.
                this.speed = Utility.TryParseFloat(masterData[(int)Column.Speed], 0);
                this.falterResist = Utility.TryParseInt(masterData[(int)Column.FalterResist], 0);
                this.downResist = Utility.TryParseInt(masterData[(int)Column.DownResist], 0);
                this.deckCost = Utility.TryParseInt(masterData[(int)Column.DeckCost], 0);
                this.rebuildTime = Utility.TryParseInt(masterData[(int)Column.RebuildTime], 0);
                // The four asset strings are kept as raw cell text with no parsing.
                this.assetPath = masterData[(int)Column.AssetPath];
                this.boardAssetPath = masterData[(int)Column.BoardAssetPath];
                this.iconAssetPath = masterData[(int)Column.IconAssetPath];
                this.iconFile = masterData[(int)Column.IconFile];

                // 名前マスタ文言取得
                if (!CharaNameMaster.Instance.TryGetMasterDataByCharacterId(
                    this.id,
                    out charaNameMaster))
                {
                    // Set to null explicitly on a miss, so the property fallback depends only on
                    // the lookup's return value and not on what it left in the out argument.
                    charaNameMaster = null;
                }

                // 説明マスタ文言取得
                if (!CharaDescriptionMaster.Instance.TryGetMasterDataByCharacterId(
                    this.id,
                    out charaDescriptionMaster))
                {
                    charaDescriptionMaster = null;
                }
            }
            catch (IndexOutOfRangeException ex)
            {
                // This handler also catches an IndexOutOfRangeException raised inside either
                // lookup, which is then reported as a column count error as well.
                if (0 < masterData.Length)
                    throw new IndexOutOfRangeException(" CharaMasterData : Num Of Column Error " + masterData[0], ex);
                else
                    throw new IndexOutOfRangeException(" CharaMasterData : Num Of Column Error Empty", ex);
            }
            catch (FormatException ex)
            {
                if (0 < masterData.Length)
                    throw new FormatException(
                        " CharaMasterData : " + masterData[0],
                        ex);
                else
                    throw new FormatException(" CharaMasterData : Empty", ex);
            }
        }
    }
}
