/*
 * Two plain records describe a batch publish job: each PublishInfo holds one drawing's file name,
 * its status flags and an ordered list of LayoutInfo entries, one per layout, which Add fills.
 * PublishInfo.Copy clones each layout through LayoutInfo.Copy, so the clone's list can be edited
 * without touching the source. ToString on both types gives the short name a list display shows.
 */
using System;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.DatabaseServices;
using System.Windows;
using System.IO;
using AcApp = Autodesk.AutoCAD.ApplicationServices.Application;

namespace BatchPublish
{
    public class LayoutInfo
    {
        private string _layout;
        private bool _bIsModel;
        private bool _publish;

        public bool IsModel { get { return _bIsModel; } set { _bIsModel = value; } }
        public string Layout { get { return _layout; } set { _layout = value; } }
        public bool Publish { get { return _publish; } set { _publish = value; } }

        /// <summary>
        /// Every new layout starts marked for publishing until a caller clears Publish, including
        /// the ones that Add creates.
        /// </summary>
        public LayoutInfo() { _publish = true; }

        public LayoutInfo Copy()
        {
            // All three fields are copied, so the clone matches the source until either one is
            // changed.
            LayoutInfo result = new BatchPublish.LayoutInfo();
            result.Layout = Layout;
            result.Publish = Publish;
            result._bIsModel = _bIsModel;
            return result;
        }

        public override string ToString()
        {
            // This is null when Layout was never set.
            return this.Layout;
        }
    }

    public class PublishInfo
    {
        private System.Collections.Generic.List<LayoutInfo> _layoutInfos;
        private string _dwgName;
        private string _dwfPubTime = "";
        private string _pdfPubTime = "";
        private bool _published;
        private int _idx;
        /// <summary>
        /// A new entry may be retried until a caller clears this flag.
        /// </summary>
        private bool _canRetry = true;
        private bool _skipDwg;
        private bool _failedFile;
            
        public PublishInfo()
        {
            _layoutInfos = new System.Collections.Generic.List<LayoutInfo>();
            _failedFile = false;
            _skipDwg = false;
        }

        public System.Collections.Generic.List<LayoutInfo> LayoutInfos { get { return _layoutInfos; } set { _layoutInfos = value; } }
        public string DwfPubTime { get { return _dwfPubTime; } set { _dwfPubTime = value; } }
        public string PdfPubTime { get { return _pdfPubTime; } set { _pdfPubTime = value; } }
        public string DwgName { get { return _dwgName; } set { _dwgName = value; } }
        public bool Published { get { return _published; } set { _published = value; } }
        public int Index { get { return _idx; } set { _idx = value; } }
        public bool CanRetry { get { return _canRetry; } set { _canRetry = value; } }
        public bool SkipDwg { get { return _skipDwg; } set { _skipDwg = value; } }
        public bool Failed { get { return _failedFile; } set { _failedFile = value; } }

        /// <summary>
        /// Entries are appended in call order, and a repeated name is kept as a separate entry.
        /// </summary>
        public void Add(string LayoutName, bool IsModel)
        {
            LayoutInfo p = new LayoutInfo();
            p.Layout = LayoutName;
            p.IsModel = IsModel;
            _layoutInfos.Add(p);
        }

        public PublishInfo Copy()
        {
            // Published and both publish times are not carried over, so the clone starts
            // unpublished with empty times.
            PublishInfo result = new BatchPublish.PublishInfo();
            result.Failed = _failedFile;
            result.Index = _idx;
            result.SkipDwg = _skipDwg;
            result.DwgName = _dwgName;
            result.CanRetry = _canRetry;

            foreach (LayoutInfo layout in _layoutInfos)
            {
                result.LayoutInfos.Add(layout.Copy());
            }
            return result;
        }

        public override string ToString()
        {
            // The folder and extension are dropped, so a DwgName of C:\Jobs\Plan.dwg shows as
            // Plan.
            return System.IO.Path.GetFileNameWithoutExtension(this.DwgName);
        }
    }
}
