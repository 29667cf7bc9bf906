/*
 * Stand-in for the CAD host's drawing database (a plain stand-in, not the host): it reads ASCII DXF
 * text, from .dxf and .dwg files alike, and keeps only the LAYOUT objects' names, in file order.
 * The layout named Model is the model layout. A file that is not such text throws the host's
 * exception.
 */
using System.Collections;
using System.Collections.Generic;
using System.IO;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public enum OpenMode { ForRead, ForWrite }

    public class DBObject
    {
    }

    public struct ObjectId
    {
        internal ObjectId(DBObject target)
        {
            Target = target;
        }

        internal DBObject Target { get; }
    }

    public class Layout : DBObject
    {
        public string LayoutName { get; internal set; }
        public bool ModelType { get { return LayoutName == "Model"; } }
    }

    public struct DBDictionaryEntry
    {
        public DBDictionaryEntry(string key, ObjectId value)
        {
            Key = key;
            Value = value;
        }

        public string Key { get; }
        public ObjectId Value { get; }
    }

    public class DBDictionary : DBObject, IEnumerable<DBDictionaryEntry>
    {
        internal readonly List<DBDictionaryEntry> Entries = new List<DBDictionaryEntry>();

        public IEnumerator<DBDictionaryEntry> GetEnumerator() { return Entries.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public class Database : System.IDisposable
    {
        readonly DBDictionary _layouts = new DBDictionary();

        public Database(bool buildDefaultDrawing, bool noDocument)
        {
        }

        public ObjectId LayoutDictionaryId { get { return new ObjectId(_layouts); } }

        public TransactionManager TransactionManager { get; } = new TransactionManager();

        public void ReadDwgFile(string fileName, FileShare shareMode, bool allowCPConversion, string password)
        {
            Read(fileName);
        }

        public void DxfIn(string fileName, string logFilename)
        {
            Read(fileName);
        }

        /// <summary>Reads the group code / value pairs; each AcDbLayout subclass marker is followed by its name (code 1).</summary>
        void Read(string fileName)
        {
            if (!File.Exists(fileName))
                throw new Exception(ErrorStatus.FileNotFound);
            string[] lines = File.ReadAllLines(fileName);
            int code = 0;
            bool inLayout = false;
            for (int i = 0; i + 1 < lines.Length; i += 2)
            {
                if (!int.TryParse(lines[i].Trim(), out code))
                    throw new Exception(ErrorStatus.BadDwgHeader);
                string value = lines[i + 1].Trim();
                if (code == 100)
                    inLayout = value == "AcDbLayout";
                else if (inLayout && code == 1)
                {
                    _layouts.Entries.Add(new DBDictionaryEntry(value, new ObjectId(new Layout { LayoutName = value })));
                    inLayout = false;
                }
            }
            if (lines.Length < 2 || lines.Length % 2 != 0 || code != 0 || lines[lines.Length - 1].Trim() != "EOF")
                throw new Exception(ErrorStatus.BadDwgHeader);
        }

        public void Dispose()
        {
        }
    }

    public class TransactionManager
    {
        public Transaction StartTransaction()
        {
            return new Transaction();
        }
    }

    public class Transaction : System.IDisposable
    {
        public DBObject GetObject(ObjectId id, OpenMode mode)
        {
            return id.Target;
        }

        public void Commit()
        {
        }

        public void Dispose()
        {
        }
    }
}
