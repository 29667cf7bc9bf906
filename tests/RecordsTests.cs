/*
 * Builds one PublishInfo by hand and checks Add, both ToString forms and Copy, which keeps the
 * drawing's identity and flags but resets its publish results and gives it its own layout records.
 */
using System.IO;
using System.Linq;
using Xunit;

namespace BatchPublish.Tests
{
    public class RecordsTests
    {
        [Fact]
        public void Add_AppendsMarkedLayouts_CopyIsDeepAndUnpublished_ToStringShowsNames()
        {
            PublishInfo pi = new PublishInfo { DwgName = Path.Combine("Jobs", "Plan.dwg"), Index = 3, SkipDwg = true, Failed = true, CanRetry = false };
            pi.Published = true;
            pi.DwfPubTime = pi.PdfPubTime = "noon";
            // Add appends on every call, duplicates included, and marks each new layout for
            // publishing; its second argument becomes IsModel.
            pi.Add("Model", true);
            pi.Add("A1", false);
            pi.Add("A1", false);

            Assert.Equal(new[] { "Model", "A1", "A1" }, pi.LayoutInfos.Select(li => li.ToString()));
            Assert.True(pi.LayoutInfos.All(li => li.Publish));
            Assert.Equal("Plan", pi.ToString());
            Assert.Null(new LayoutInfo().ToString());

            PublishInfo copy = pi.Copy();
            Assert.Equal(new object[] { pi.DwgName, 3, true, true, false }, new object[] { copy.DwgName, copy.Index, copy.SkipDwg, copy.Failed, copy.CanRetry });
            Assert.Equal(new object[] { false, "", "" }, new object[] { copy.Published, copy.DwfPubTime, copy.PdfPubTime });
            Assert.Equal(new[] { true, false, false }, copy.LayoutInfos.Select(li => li.IsModel));
            // Changing or removing the copy's layouts leaves the original's list and flags as they
            // were.
            copy.LayoutInfos[0].Publish = false;
            copy.LayoutInfos.RemoveAt(2);
            Assert.True(pi.LayoutInfos[0].Publish);
            Assert.Equal(3, pi.LayoutInfos.Count);
        }
    }
}
