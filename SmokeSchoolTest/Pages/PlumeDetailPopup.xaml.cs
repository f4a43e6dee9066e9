/*
 * Builds the rows for a plume summary page each time it appears, from two pieces of shared state
 * on App: the per-plume values in App._PlumeDetail and the notes in App._CommentList. Each of the
 * 25 plumes becomes one PlumeDetail row with a W side and a B side. Each side is filled from the
 * matching WhitePDn or BlackPDn value plus the first comment with the same PlumeNo and SmokeType.
 * A separate one-row list carries the two totals. Both lists are handed to a view model created in
 * the constructor, which is the page's binding context.
 */
using System.Collections.Generic;
using SmokeSchoolTest.Models;
using SmokeSchoolTest.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using System.Linq;

namespace SmokeSchoolTest.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PlumeDetailPopup : ContentPage
    {
        /// <summary>
        /// Created once per page instance in the constructor and never replaced. OnAppearing writes
        /// its lists into this object, so it relies on the constructor having run first.
        /// </summary>
        public PlumeDetailPopupViewModel ViewModel;
        public PlumeDetailPopup()
        {
            // The XAML-defined elements must be built before the binding context is set, so that
            // their bindings resolve against the view model assigned below.
            InitializeComponent();
            // The page's own Navigation is passed in, so any navigation the view model performs
            // acts on the stack that holds this page.
            ViewModel = new PlumeDetailPopupViewModel(Navigation);
            // Bindings declared in the XAML resolve against this view model. Code that replaces
            // ViewModel later would also have to reset BindingContext, or the two would diverge.
            BindingContext = ViewModel;
        }

        /// <summary>
        /// Runs on every appearance, not only the first. Both lists are rebuilt from App state each
        /// time, so changes made to App._PlumeDetail or App._CommentList on other pages show up
        /// when this page is shown again. App._CommentList must be non-null, because LINQ's Where
        /// throws on a null source. App._PlumeDetail must also be non-null, since its properties
        /// are read directly.
        /// </summary>
        protected override void OnAppearing()
        {
            // Filled in plume order, so index i holds plume i + 1. After the 25 blocks below it
            // always has exactly 25 entries, whether or not any comments exist.
            var plumeDetailList = new List<PlumeDetail>();
            // Kept as a list even though it only ever receives one row, so the totals can be bound
            // the same way as the per-plume rows.
            var plumeTotalList = new List<PlumeDetail>();

            // SmokeType 0 supplies the W-side comment and SmokeType 1 the B-side comment, as the
            // two object initialisers below show. Each query scans the whole comment list, so one
            // appearance makes 50 scans. If several entries share a PlumeNo and SmokeType, only
            // the first in list order is used. Entries with a PlumeNo outside 1 to 25 are never
            // read.
            var comment = App._CommentList.Where(a => a.PlumeNo == 1 && a.SmokeType == 0).FirstOrDefault();
            // Reuses the same pair of variables for every plume. Each block overwrites both before
            // reading them, so a comment from an earlier plume cannot carry over.
            var comment2 = App._CommentList.Where(a => a.PlumeNo == 1 && a.SmokeType == 1).FirstOrDefault();
            // The plume's value is stored twice per side: in WValue or BValue on the row, and in
            // PlumeValue on the side object. Both come from the same App property, so they agree
            // at the moment the row is built. A missing comment becomes an empty string, not null.
            // For example, if the list holds only { PlumeNo 1, SmokeType 1, Comment "x" }, the W
            // side gets Comment "" and the B side gets No "B1", PlumeValue BlackPD1, Comment "x".
            plumeDetailList.Add(new PlumeDetail() { PlumeNo = "Plume 1", WValue = App._PlumeDetail.WhitePD1, BValue = App._PlumeDetail.BlackPD1, WObject = new PlumeObject() { No = "W1", PlumeValue = App._PlumeDetail.WhitePD1, Comment = (comment != null) ? comment.Comment : string.Empty }, BObject = new PlumeObject() { No = "B1", PlumeValue = App._PlumeDetail.BlackPD1, Comment = (comment2 != null) ? comment2.Comment : string.Empty } });

            // Same lookup pattern for plume 2. Only the number in the filter, the labels and the
            // PD2 properties change. That pattern repeats through plume 25.
            comment = App._CommentList.Where(a => a.PlumeNo == 2 && a.SmokeType == 0).FirstOrDefault();
            comment2 = App._CommentList.Where(a => a.PlumeNo == 2 && a.SmokeType == 1).FirstOrDefault();
            // The label strings combine the side letter and the plume number ("W2", "B2"). They
            // have to stay in step with the numeric PlumeNo in the queries above when any block is
            // edited.
            plumeDetailList.Add(new PlumeDetail() { PlumeNo = "Plume 2", WValue = App._PlumeDetail.WhitePD2, BValue = App._PlumeDetail.BlackPD2, WObject = new PlumeObject() { No = "W2", PlumeValue = App._PlumeDetail.WhitePD2, Comment = (comment != null) ? comment.Comment : string.Empty }, BObject = new PlumeObject() { No = "B2", PlumeValue = App._PlumeDetail.BlackPD2, Comment = (comment2 != null) ? comment2.Comment : string.Empty } });

            comment = App._CommentList.Where(a => a.PlumeNo == 3 && a.SmokeType == 0).FirstOrDefault();
            comment2 = App._CommentList.Where(a => a.PlumeNo == 3 && a.SmokeType == 1).FirstOrDefault();
            plumeDetailList.Add(new PlumeDetail() { PlumeNo = "Plume 3", WValue = App._PlumeDetail.WhitePD3, BValue = App._PlumeDetail.BlackPD3, WObject = new PlumeObject() { No = "W3", PlumeValue = App._PlumeDetail.WhitePD3, Comment = (comment != null) ? comment.Comment : string.Empty }, BObject = new PlumeObject() { No = "B3", PlumeValue = App._PlumeDetail.BlackPD3, Comment = (comment2 != null) ? comment2.Comment : string.Empty } });

            comment = App._CommentList.Where(a => a.PlumeNo == 4 && a.SmokeType == 0).FirstOrDefault();
            comment2 = App._CommentList.Where(a => a.PlumeNo == 4 && a.SmokeType == 1).FirstOrDefault();
            plumeDetailList.Add(new PlumeDetail() { PlumeNo = "Plume 4", WValue = App._PlumeDetail.WhitePD4, BValue = App._PlumeDetail.BlackPD4, WObject = new PlumeObject() { No = "W4", PlumeValue = App._PlumeDetail.WhitePD4, Comment = (comment != null) ? comment.Comment : string.Empty }, BObject = new PlumeObject() { No = "B4", PlumeValue = App._PlumeDetail.BlackPD4, Comment = (comment2 != null) ? comment2.Comment : string.Empty } });

            comment = App._CommentList.Where(a => a.PlumeNo == 5 && a.SmokeType == 0).FirstOrDefault();
            comment2 = App._CommentList.Where(a => a.PlumeNo == 5 && a.SmokeType == 1).FirstOrDefault();
            plumeDetailList.Add(new PlumeDetail() { PlumeNo = "Plume 5", WValue = App._PlumeDetail.WhitePD5, BValue = App._PlumeDetail.BlackPD5, WObject = new PlumeObject() { No = "W5", PlumeValue = App._PlumeDetail.WhitePD5, Comment = (comment != null) ? comment.Comment : string.Empty }, BObject = new PlumeObject() { No = "B5", PlumeValue = App._PlumeDetail.BlackPD5, Comment = (comment2 != null) ? comment2.Comment : string.Empty } });

            comment = App._CommentList.Where(a => a.PlumeNo == 6 && a.SmokeType == 0).FirstOrDefault();
            comment2 = App._CommentList.Where(a => a.PlumeNo == 6 && a.SmokeType == 1).FirstOrDefault();
            plumeDetailList.Add(new PlumeDetail() { PlumeNo = "Plume 6", WValue = App._PlumeDetail.WhitePD6, BValue = App._PlumeDetail.BlackPD6, WObject = new PlumeObject() { No = "W6", PlumeValue = App._PlumeDetail.WhitePD6, Comment = (comment != null) ? comment.Comment : string.Empty }, BObject = new PlumeObject() { No = "B6", PlumeValue = App._PlumeDetail.BlackPD6, Comment = (comment2 != null) ? comment2.Comment : string.Empty } });

            comment = App._CommentList.Where(a => a.PlumeNo == 7 && a.SmokeType == 0).FirstOrDefault();
            comment2 = App._CommentList.Where(a => a.PlumeNo == 7 && a.SmokeType == 1).FirstOrDefault();
            // Plume 7 row, built exactly like the others. Its W and B comments are looked up
            // independently, so one side can carry a note while the other is empty.
            plumeDetailList.Add(new PlumeDetail() { PlumeNo = "Plume 7", WValue = App._PlumeDetail.WhitePD7, BValue = App._PlumeDetail.BlackPD7, WObject = new PlumeObject() { No = "W7", PlumeValue = App._PlumeDetail.WhitePD7, Comment = (comment != null) ? comment.Comment : string.Empty }, BObject = new PlumeObject() { No = "B7", PlumeValue = App._PlumeDetail.BlackPD7, Comment = (comment2 != null) ? comment2.Comment : string.Empty } });

            comment = App._CommentList.Where(a => a.PlumeNo == 8 && a.SmokeType == 0).FirstOrDefault();
            comment2 = App._CommentList.Where(a => a.PlumeNo == 8 && a.SmokeType == 1).FirstOrDefault();
            plumeDetailList.Add(new PlumeDetail() { PlumeNo = "Plume 8", WValue = App._PlumeDetail.WhitePD8, BValue = App._PlumeDetail.BlackPD8, WObject = new PlumeObject() { No = "W8", PlumeValue = App._PlumeDetail.WhitePD8, Comment = (comment != null) ? comment.Comment : string.Empty }, BObject = new PlumeObject() { No = "B8", PlumeValue = App._PlumeDetail.BlackPD8, Comment = (comment2 != null) ? comment2.Comment : string.Empty } });

            comment = App._CommentList.Where(a => a.PlumeNo == 9 && a.SmokeType == 0).FirstOrDefault();
            comment2 = App._CommentList.Where(a => a.PlumeNo == 9 && a.SmokeType == 1).FirstOrDefault();
            plumeDetailList.Add(new PlumeDetail() { PlumeNo = "Plume 9", WValue = App._PlumeDetail.WhitePD9, BValue = App._PlumeDetail.BlackPD9, WObject = new PlumeObject() { No = "W9", PlumeValue = App._PlumeDetail.WhitePD9, Comment = (comment != null) ? comment.Comment : string.Empty }, BObject = new PlumeObject() { No = "B9", PlumeValue = App._PlumeDetail.BlackPD9, Comment = (comment2 != null) ? comment2.Comment : string.Empty } });

            comment = App._CommentList.Where(a => a.PlumeNo == 10 && a.SmokeType == 0).FirstOrDefault();
            comment2 = App._CommentList.Where(a => a.PlumeNo == 10 && a.SmokeType == 1).FirstOrDefault();
            plumeDetailList.Add(new PlumeDetail() { PlumeNo = "Plume 10", WValue = App._PlumeDetail.WhitePD10, BValue = App._PlumeDetail.BlackPD10, WObject = new PlumeObject() { No = "W10", PlumeValue = App._PlumeDetail.WhitePD10, Comment = (comment != null) ? comment.Comment : string.Empty }, BObject = new PlumeObject() { No = "B10", PlumeValue = App._PlumeDetail.BlackPD10, Comment = (comment2 != null) ? comment2.Comment : string.Empty } });

            comment = App._CommentList.Where(a => a.PlumeNo == 11 && a.SmokeType == 0).FirstOrDefault();
            comment2 = App._CommentList.Where(a => a.PlumeNo == 11 && a.SmokeType == 1).FirstOrDefault();
            plumeDetailList.Add(new PlumeDetail() { PlumeNo = "Plume 11", WValue = App._PlumeDetail.WhitePD11, BValue = App._PlumeDetail.BlackPD11, WObject = new PlumeObject() { No = "W11", PlumeValue = App._PlumeDetail.WhitePD11, Comment = (comment != null) ? comment.Comment : string.Empty }, BObject = new PlumeObject() { No = "B11", PlumeValue = App._PlumeDetail.BlackPD11, Comment = (comment2 != null) ? comment2.Comment : string.Empty } });

            comment = App._CommentList.Where(a => a.PlumeNo == 12 && a.SmokeType == 0).FirstOrDefault();
            comment2 = App._CommentList.Where(a => a.PlumeNo == 12 && a.SmokeType == 1).FirstOrDefault();
            // Plume 12 row. The row's position in the list, the "Plume 12" label and the PlumeNo
            // filter value all have to agree, because nothing else ties a row back to its
            // comments.
            plumeDetailList.Add(new PlumeDetail() { PlumeNo = "Plume 12", WValue = App._PlumeDetail.WhitePD12, BValue = App._PlumeDetail.BlackPD12, WObject = new PlumeObject() { No = "W12", PlumeValue = App._PlumeDetail.WhitePD12, Comment = (comment != null) ? comment.Comment : string.Empty }, BObject = new PlumeObject() { No = "B12", PlumeValue = App._PlumeDetail.BlackPD12, Comment = (comment2 != null) ? comment2.Comment : string.Empty } });

            comment = App._CommentList.Where(a => a.PlumeNo == 13 && a.SmokeType == 0).FirstOrDefault();
            comment2 = App._CommentList.Where(a => a.PlumeNo == 13 && a.SmokeType == 1).FirstOrDefault();
            plumeDetailList.Add(new PlumeDetail() { PlumeNo = "Plume 13", WValue = App._PlumeDetail.WhitePD13, BValue = App._PlumeDetail.BlackPD13, WObject = new PlumeObject() { No = "W13", PlumeValue = App._PlumeDetail.WhitePD13, Comment = (comment != null) ? comment.Comment : string.Empty }, BObject = new PlumeObject() { No = "B13", PlumeValue = App._PlumeDetail.BlackPD13, Comment = (comment2 != null) ? comment2.Comment : string.Empty } });

            comment = App._CommentList.Where(a => a.PlumeNo == 14 && a.SmokeType == 0).FirstOrDefault();
            comment2 = App._CommentList.Where(a => a.PlumeNo == 14 && a.SmokeType == 1).FirstOrDefault();
            plumeDetailList.Add(new PlumeDetail() { PlumeNo = "Plume 14", WValue = App._PlumeDetail.WhitePD14, BValue = App._PlumeDetail.BlackPD14, WObject = new PlumeObject() { No = "W14", PlumeValue = App._PlumeDetail.WhitePD14, Comment = (comment != null) ? comment.Comment : string.Empty }, BObject = new PlumeObject() { No = "B14", PlumeValue = App._PlumeDetail.BlackPD14, Comment = (comment2 != null) ? comment2.Comment : string.Empty } });

            comment = App._CommentList.Where(a => a.PlumeNo == 15 && a.SmokeType == 0).FirstOrDefault();
            comment2 = App._CommentList.Where(a => a.PlumeNo == 15 && a.SmokeType == 1).FirstOrDefault();
            plumeDetailList.Add(new PlumeDetail() { PlumeNo = "Plume 15", WValue = App._PlumeDetail.WhitePD15, BValue = App._PlumeDetail.BlackPD15, WObject = new PlumeObject() { No = "W15", PlumeValue = App._PlumeDetail.WhitePD15, Comment = (comment != null) ? comment.Comment : string.Empty }, BObject = new PlumeObject() { No = "B15", PlumeValue = App._PlumeDetail.BlackPD15, Comment = (comment2 != null) ? comment2.Comment : string.Empty } });

            comment = App._CommentList.Where(a => a.PlumeNo == 16 && a.SmokeType == 0).FirstOrDefault();
            comment2 = App._CommentList.Where(a => a.PlumeNo == 16 && a.SmokeType == 1).FirstOrDefault();
            plumeDetailList.Add(new PlumeDetail() { PlumeNo = "Plume 16", WValue = App._PlumeDetail.WhitePD16, BValue = App._PlumeDetail.BlackPD16, WObject = new PlumeObject() { No = "W16", PlumeValue = App._PlumeDetail.WhitePD16, Comment = (comment != null) ? comment.Comment : string.Empty }, BObject = new PlumeObject() { No = "B16", PlumeValue = App._PlumeDetail.BlackPD16, Comment = (comment2 != null) ? comment2.Comment : string.Empty } });

            comment = App._CommentList.Where(a => a.PlumeNo == 17 && a.SmokeType == 0).FirstOrDefault();
            comment2 = App._CommentList.Where(a => a.PlumeNo == 17 && a.SmokeType == 1).FirstOrDefault();
            plumeDetailList.Add(new PlumeDetail() { PlumeNo = "Plume 17", WValue = App._PlumeDetail.WhitePD17, BValue = App._PlumeDetail.BlackPD17, WObject = new PlumeObject() { No = "W17", PlumeValue = App._PlumeDetail.WhitePD17, Comment = (comment != null) ? comment.Comment : string.Empty }, BObject = new PlumeObject() { No = "B17", PlumeValue = App._PlumeDetail.BlackPD17, Comment = (comment2 != null) ? comment2.Comment : string.Empty } });

            comment = App._CommentList.Where(a => a.PlumeNo == 18 && a.SmokeType == 0).FirstOrDefault();
            comment2 = App._CommentList.Where(a => a.PlumeNo == 18 && a.SmokeType == 1).FirstOrDefault();
            // Plume 18 row. Like every row, it reads App._PlumeDetail at this moment, so later
            // changes to that object are only picked up on the next appearance.
            plumeDetailList.Add(new PlumeDetail() { PlumeNo = "Plume 18", WValue = App._PlumeDetail.WhitePD18, BValue = App._PlumeDetail.BlackPD18, WObject = new PlumeObject() { No = "W18", PlumeValue = App._PlumeDetail.WhitePD18, Comment = (comment != null) ? comment.Comment : string.Empty }, BObject = new PlumeObject() { No = "B18", PlumeValue = App._PlumeDetail.BlackPD18, Comment = (comment2 != null) ? comment2.Comment : string.Empty } });

            comment = App._CommentList.Where(a => a.PlumeNo == 19 && a.SmokeType == 0).FirstOrDefault();
            comment2 = App._CommentList.Where(a => a.PlumeNo == 19 && a.SmokeType == 1).FirstOrDefault();
            plumeDetailList.Add(new PlumeDetail() { PlumeNo = "Plume 19", WValue = App._PlumeDetail.WhitePD19, BValue = App._PlumeDetail.BlackPD19, WObject = new PlumeObject() { No = "W19", PlumeValue = App._PlumeDetail.WhitePD19, Comment = (comment != null) ? comment.Comment : string.Empty }, BObject = new PlumeObject() { No = "B19", PlumeValue = App._PlumeDetail.BlackPD19, Comment = (comment2 != null) ? comment2.Comment : string.Empty } });

            comment = App._CommentList.Where(a => a.PlumeNo == 20 && a.SmokeType == 0).FirstOrDefault();
            comment2 = App._CommentList.Where(a => a.PlumeNo == 20 && a.SmokeType == 1).FirstOrDefault();
            plumeDetailList.Add(new PlumeDetail() { PlumeNo = "Plume 20", WValue = App._PlumeDetail.WhitePD20, BValue = App._PlumeDetail.BlackPD20, WObject = new PlumeObject() { No = "W20", PlumeValue = App._PlumeDetail.WhitePD20, Comment = (comment != null) ? comment.Comment : string.Empty }, BObject = new PlumeObject() { No = "B20", PlumeValue = App._PlumeDetail.BlackPD20, Comment = (comment2 != null) ? comment2.Comment : string.Empty } });

            comment = App._CommentList.Where(a => a.PlumeNo == 21 && a.SmokeType == 0).FirstOrDefault();
            comment2 = App._CommentList.Where(a => a.PlumeNo == 21 && a.SmokeType == 1).FirstOrDefault();
            plumeDetailList.Add(new PlumeDetail() { PlumeNo = "Plume 21", WValue = App._PlumeDetail.WhitePD21, BValue = App._PlumeDetail.BlackPD21, WObject = new PlumeObject() { No = "W21", PlumeValue = App._PlumeDetail.WhitePD21, Comment = (comment != null) ? comment.Comment : string.Empty }, BObject = new PlumeObject() { No = "B21", PlumeValue = App._PlumeDetail.BlackPD21, Comment = (comment2 != null) ? comment2.Comment : string.Empty } });

            comment = App._CommentList.Where(a => a.PlumeNo == 22 && a.SmokeType == 0).FirstOrDefault();
            comment2 = App._CommentList.Where(a => a.PlumeNo == 22 && a.SmokeType == 1).FirstOrDefault();
            plumeDetailList.Add(new PlumeDetail() { PlumeNo = "Plume 22", WValue = App._PlumeDetail.WhitePD22, BValue = App._PlumeDetail.BlackPD22, WObject = new PlumeObject() { No = "W22", PlumeValue = App._PlumeDetail.WhitePD22, Comment = (comment != null) ? comment.Comment : string.Empty }, BObject = new PlumeObject() { No = "B22", PlumeValue = App._PlumeDetail.BlackPD22, Comment = (comment2 != null) ? comment2.Comment : string.Empty } });

            comment = App._CommentList.Where(a => a.PlumeNo == 23 && a.SmokeType == 0).FirstOrDefault();
            comment2 = App._CommentList.Where(a => a.PlumeNo == 23 && a.SmokeType == 1).FirstOrDefault();
            plumeDetailList.Add(new PlumeDetail() { PlumeNo = "Plume 23", WValue = App._PlumeDetail.WhitePD23, BValue = App._PlumeDetail.BlackPD23, WObject = new PlumeObject() { No = "W23", PlumeValue = App._PlumeDetail.WhitePD23, Comment = (comment != null) ? comment.Comment : string.Empty }, BObject = new PlumeObject() { No = "B23", PlumeValue = App._PlumeDetail.BlackPD23, Comment = (comment2 != null) ? comment2.Comment : string.Empty } });

            comment = App._CommentList.Where(a => a.PlumeNo == 24 && a.SmokeType == 0).FirstOrDefault();
            comment2 = App._CommentList.Where(a => a.PlumeNo == 24 && a.SmokeType == 1).FirstOrDefault();
            // Plume 24 row. It follows the same null-to-empty rule for comments as every other
            // block.
            plumeDetailList.Add(new PlumeDetail() { PlumeNo = "Plume 24", WValue = App._PlumeDetail.WhitePD24, BValue = App._PlumeDetail.BlackPD24, WObject = new PlumeObject() { No = "W24", PlumeValue = App._PlumeDetail.WhitePD24, Comment = (comment != null) ? comment.Comment : string.Empty }, BObject = new PlumeObject() { No = "B24", PlumeValue = App._PlumeDetail.BlackPD24, Comment = (comment2 != null) ? comment2.Comment : string.Empty } });

            comment = App._CommentList.Where(a => a.PlumeNo == 25 && a.SmokeType == 0).FirstOrDefault();
            comment2 = App._CommentList.Where(a => a.PlumeNo == 25 && a.SmokeType == 1).FirstOrDefault();
            // Last per-plume row. Plume 25 is the highest number queried, so the list ends here
            // with 25 rows.
            plumeDetailList.Add(new PlumeDetail() { PlumeNo = "Plume 25", WValue = App._PlumeDetail.WhitePD25, BValue = App._PlumeDetail.BlackPD25, WObject = new PlumeObject() { No = "W25", PlumeValue = App._PlumeDetail.WhitePD25, Comment = (comment != null) ? comment.Comment : string.Empty }, BObject = new PlumeObject() { No = "B25", PlumeValue = App._PlumeDetail.BlackPD25, Comment = (comment2 != null) ? comment2.Comment : string.Empty } });

            // The totals row sets only the label and the two total values from App._PlumeDetail.
            // WObject and BObject are not set here and keep whatever PlumeDetail gives them by
            // default. Any binding on this row should not depend on them.
            plumeTotalList.Add(new PlumeDetail() { PlumeNo = "Total", WValue = App._PlumeDetail.WhiteTotalPD, BValue = App._PlumeDetail.BlackTotalPD });

            // A new list instance is assigned on each appearance instead of clearing and refilling
            // the previous one. Anything still holding the old list keeps the old rows.
            ViewModel.PlumeList = plumeDetailList;
            // Set after PlumeList, so by the time both assignments finish, the per-plume rows and
            // the totals come from the same read of App state.
            ViewModel.TotalList = plumeTotalList;
            // The base call comes last, so both lists are already in place on the view model when
            // the platform's own appearing work runs.
            base.OnAppearing();
        }
    }
}
