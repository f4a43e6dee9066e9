/*
 * Shows an instructor which readings put each tested person outside the allowed range, turning the
 * stored test results into one row per out-of-range value. The constructor creates a view model
 * tied to this page's Navigation and makes it the binding source. Each time the page appears,
 * OnAppearing copies the fail and pass lists from the shared App._ResultList into the view model.
 * It then walks every person in FailList, checking 25 black and 25 white readings against a -15 to
 * 15 band and each color's total against 180. Every value that falls outside is handed to the view
 * model's AddItem with the person's test ID, name and both totals, and the finished list replaces
 * FailItemList before the base handler runs.
 */
using System.Collections.Generic;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using SmokeSchoolTest.Models;
using SmokeSchoolTest.ViewModels;

namespace SmokeSchoolTest.Pages
{
        [XamlCompilation(XamlCompilationOptions.Compile)]
        public partial class InstructorResult : ContentPage
        {
                /// <summary>
                /// The page's single view model, created once in the constructor and kept for the
                /// page's lifetime. OnAppearing reads and writes it on every appearance, so
                /// FailList carries over between appearances whenever App._ResultList is null.
                /// </summary>
                InstructorResultViewModel ViewModel;

                /// <summary>
                /// Builds the page from its compiled XAML, then creates the view model and binds
                /// it. The view model receives this page's INavigation object, so it works against
                /// the navigation stack this page belongs to.
                /// </summary>
                public InstructorResult()
                {
                        // InitializeComponent must run first so the XAML-declared controls exist
                        // before BindingContext is set, letting their bindings resolve against the
                        // view model.
                        InitializeComponent();
                        // Constructing the view model needs Navigation, the INavigation of this
                        // page instance, so it is done in code after InitializeComponent.
                        ViewModel = new InstructorResultViewModel(Navigation);
                        // BindingContext is set once, so the XAML bindings follow this one
                        // ViewModel instance; replacing ViewModel later without resetting
                        // BindingContext would leave the page bound to the old instance.
                        BindingContext = ViewModel;
                }

                /// <summary>
                /// Rebuilds the list of out-of-range readings on every appearance, so returning to
                /// the page after App._ResultList changes picks up the new results. All of this
                /// work runs before base.OnAppearing.
                /// </summary>
                protected override void OnAppearing()
                {
                        // Clears the view model's busy flag on every appearance, whatever state an
                        // earlier visit left it in, before any result list is read.
                        ViewModel.IsBusy = false;

                        // Both lists are copied across only when shared results exist. When
                        // App._ResultList is null, FailList keeps whatever it held before and the
                        // loop below runs over that, so in that case FailList must already be
                        // non-null or the foreach cannot start.
                        if (App._ResultList != null)
                        {
                                // Both lists are taken from the same App._ResultList instance, so
                                // on this path fail and pass data always come from one result set.
                                ViewModel.FailList = App._ResultList.faillist;
                                // PassList is only assigned here; the filtering below reads
                                // FailList alone.
                                ViewModel.PassList = App._ResultList.passlist;
                        }

                        // A fresh list is built on every appearance, so rows from an earlier visit
                        // are never mixed in; it reaches the view model only once complete.
                        List<FailItem> newFailList = new List<FailItem>();
                        // n is declared outside the person loop, so it is a running counter over
                        // the whole result set rather than per person. Example: if the first
                        // person has black reading 2 and white reading 7 out of range and the
                        // second has black reading 1, those three rows get 0, 1 and 2.
                        int n = 0;
                        // For each person the checks run in a fixed order: black readings 1 to 25,
                        // the black total, white readings 1 to 25, then the white total. That
                        // person's rows are produced in the same order.
                        foreach (var person in ViewModel.FailList)
                        {
                                // A reading fails only when it lies strictly outside -15 to 15;
                                // the bounds themselves pass. Example: BlackPD1 = 16 is flagged
                                // because 16 > 15, and BlackPD1 = -16 because -16 < -15, while 15
                                // or -15 produce no row.
                                if (person.BlackPD1 > 15 || person.BlackPD1 < -15)
                                {
                                        // Each call passes the list under construction, the
                                        // current counter, the person's test ID, the color, the
                                        // reading number as text, the name and both totals. Every
                                        // row therefore carries its person's totals, whichever
                                        // reading triggered it.
                                        ViewModel.AddItem(newFailList, n, person.SmokeSchoolTestID, "Black", "1", person.Name, person.WhiteTotalPD, person.BlackTotalPD);
                                        // The counter moves on only after a row is added, so
                                        // reading rows are numbered without gaps; a person with no
                                        // failing readings leaves n unchanged.
                                        n++;
                                }
                                // One person can yield several rows, one per failing reading plus
                                // one per failing total. Each of the black checks that follow
                                // repeats this pattern with its own reading number.
                                if (person.BlackPD2 > 15 || person.BlackPD2 < -15)
                                {
                                        ViewModel.AddItem(newFailList, n, person.SmokeSchoolTestID, "Black", "2", person.Name, person.WhiteTotalPD, person.BlackTotalPD);
                                        n++;
                                }
                                if (person.BlackPD3 > 15 || person.BlackPD3 < -15)
                                {
                                        ViewModel.AddItem(newFailList, n, person.SmokeSchoolTestID, "Black", "3", person.Name, person.WhiteTotalPD, person.BlackTotalPD);
                                        n++;
                                }
                                if (person.BlackPD4 > 15 || person.BlackPD4 < -15)
                                {
                                        ViewModel.AddItem(newFailList, n, person.SmokeSchoolTestID, "Black", "4", person.Name, person.WhiteTotalPD, person.BlackTotalPD);
                                        n++;
                                }
                                if (person.BlackPD5 > 15 || person.BlackPD5 < -15)
                                {
                                        ViewModel.AddItem(newFailList, n, person.SmokeSchoolTestID, "Black", "5", person.Name, person.WhiteTotalPD, person.BlackTotalPD);
                                        n++;
                                }
                                if (person.BlackPD6 > 15 || person.BlackPD6 < -15)
                                {
                                        ViewModel.AddItem(newFailList, n, person.SmokeSchoolTestID, "Black", "6", person.Name, person.WhiteTotalPD, person.BlackTotalPD);
                                        n++;
                                }
                                if (person.BlackPD7 > 15 || person.BlackPD7 < -15)
                                {
                                        ViewModel.AddItem(newFailList, n, person.SmokeSchoolTestID, "Black", "7", person.Name, person.WhiteTotalPD, person.BlackTotalPD);
                                        n++;
                                }
                                if (person.BlackPD8 > 15 || person.BlackPD8 < -15)
                                {
                                        ViewModel.AddItem(newFailList, n, person.SmokeSchoolTestID, "Black", "8", person.Name, person.WhiteTotalPD, person.BlackTotalPD);
                                        n++;
                                }
                                if (person.BlackPD9 > 15 || person.BlackPD9 < -15)
                                {
                                        ViewModel.AddItem(newFailList, n, person.SmokeSchoolTestID, "Black", "9", person.Name, person.WhiteTotalPD, person.BlackTotalPD);
                                        n++;
                                }
                                // The reading label is a string separate from the counter n. For
                                // example, if BlackPD10 is the fourth flagged reading overall, it
                                // gets label "10" and index 3.
                                if (person.BlackPD10 > 15 || person.BlackPD10 < -15)
                                {
                                        ViewModel.AddItem(newFailList, n, person.SmokeSchoolTestID, "Black", "10", person.Name, person.WhiteTotalPD, person.BlackTotalPD);
                                        n++;
                                }
                                if (person.BlackPD11 > 15 || person.BlackPD11 < -15)
                                {
                                        ViewModel.AddItem(newFailList, n, person.SmokeSchoolTestID, "Black", "11", person.Name, person.WhiteTotalPD, person.BlackTotalPD);
                                        n++;
                                }
                                if (person.BlackPD12 > 15 || person.BlackPD12 < -15)
                                {
                                        ViewModel.AddItem(newFailList, n, person.SmokeSchoolTestID, "Black", "12", person.Name, person.WhiteTotalPD, person.BlackTotalPD);
                                        n++;
                                }
                                if (person.BlackPD13 > 15 || person.BlackPD13 < -15)
                                {
                                        ViewModel.AddItem(newFailList, n, person.SmokeSchoolTestID, "Black", "13", person.Name, person.WhiteTotalPD, person.BlackTotalPD);
                                        n++;
                                }
                                if (person.BlackPD14 > 15 || person.BlackPD14 < -15)
                                {
                                        ViewModel.AddItem(newFailList, n, person.SmokeSchoolTestID, "Black", "14", person.Name, person.WhiteTotalPD, person.BlackTotalPD);
                                        n++;
                                }
                                if (person.BlackPD15 > 15 || person.BlackPD15 < -15)
                                {
                                        ViewModel.AddItem(newFailList, n, person.SmokeSchoolTestID, "Black", "15", person.Name, person.WhiteTotalPD, person.BlackTotalPD);
                                        n++;
                                }
                                if (person.BlackPD16 > 15 || person.BlackPD16 < -15)
                                {
                                        ViewModel.AddItem(newFailList, n, person.SmokeSchoolTestID, "Black", "16", person.Name, person.WhiteTotalPD, person.BlackTotalPD);
                                        n++;
                                }
                                if (person.BlackPD17 > 15 || person.BlackPD17 < -15)
                                {
                                        ViewModel.AddItem(newFailList, n, person.SmokeSchoolTestID, "Black", "17", person.Name, person.WhiteTotalPD, person.BlackTotalPD);
                                        n++;
                                }
                                if (person.BlackPD18 > 15 || person.BlackPD18 < -15)
                                {
                                        ViewModel.AddItem(newFailList, n, person.SmokeSchoolTestID, "Black", "18", person.Name, person.WhiteTotalPD, person.BlackTotalPD);
                                        n++;
                                }
                                if (person.BlackPD19 > 15 || person.BlackPD19 < -15)
                                {
                                        ViewModel.AddItem(newFailList, n, person.SmokeSchoolTestID, "Black", "19", person.Name, person.WhiteTotalPD, person.BlackTotalPD);
                                        n++;
                                }
                                if (person.BlackPD20 > 15 || person.BlackPD20 < -15)
                                {
                                        ViewModel.AddItem(newFailList, n, person.SmokeSchoolTestID, "Black", "20", person.Name, person.WhiteTotalPD, person.BlackTotalPD);
                                        n++;
                                }
                                if (person.BlackPD21 > 15 || person.BlackPD21 < -15)
                                {
                                        ViewModel.AddItem(newFailList, n, person.SmokeSchoolTestID, "Black", "21", person.Name, person.WhiteTotalPD, person.BlackTotalPD);
                                        n++;
                                }
                                if (person.BlackPD22 > 15 || person.BlackPD22 < -15)
                                {
                                        ViewModel.AddItem(newFailList, n, person.SmokeSchoolTestID, "Black", "22", person.Name, person.WhiteTotalPD, person.BlackTotalPD);
                                        n++;
                                }
                                if (person.BlackPD23 > 15 || person.BlackPD23 < -15)
                                {
                                        ViewModel.AddItem(newFailList, n, person.SmokeSchoolTestID, "Black", "23", person.Name, person.WhiteTotalPD, person.BlackTotalPD);
                                        n++;
                                }
                                if (person.BlackPD24 > 15 || person.BlackPD24 < -15)
                                {
                                        ViewModel.AddItem(newFailList, n, person.SmokeSchoolTestID, "Black", "24", person.Name, person.WhiteTotalPD, person.BlackTotalPD);
                                        n++;
                                }
                                // Reading 25 is the last black check. The black total test comes
                                // right after it, so any black total row follows that person's
                                // black reading rows.
                                if (person.BlackPD25 > 15 || person.BlackPD25 < -15)
                                {
                                        ViewModel.AddItem(newFailList, n, person.SmokeSchoolTestID, "Black", "25", person.Name, person.WhiteTotalPD, person.BlackTotalPD);
                                        n++;
                                }
                                // The total is tested only against an upper limit: BlackTotalPD
                                // must exceed 180 to be flagged, so 181 adds a row while 180 or
                                // any negative total adds none. This check is independent of the
                                // per-reading ones, so a person can be flagged on the total while
                                // every single reading stays inside -15 to 15.
                                if (person.BlackTotalPD > 180)
                                {
                                        // Total rows use the fixed value 9999 in place of n and do
                                        // not advance n. The next reading row continues from the
                                        // same counter, and every total row in the list, across
                                        // all persons, shares 9999.
                                        ViewModel.AddItem(newFailList, 9999, person.SmokeSchoolTestID, "Black", "Total", person.Name, person.WhiteTotalPD, person.BlackTotalPD);
                                }
                                // The white checks mirror the black ones, with the same -15 to 15
                                // band and the same shared counter, so white rows continue
                                // numbering after this person's black rows.
                                if (person.WhitePD1 > 15 || person.WhitePD1 < -15)
                                {
                                        ViewModel.AddItem(newFailList, n, person.SmokeSchoolTestID, "White", "1", person.Name, person.WhiteTotalPD, person.BlackTotalPD);
                                        n++;
                                }
                                if (person.WhitePD2 > 15 || person.WhitePD2 < -15)
                                {
                                        ViewModel.AddItem(newFailList, n, person.SmokeSchoolTestID, "White", "2", person.Name, person.WhiteTotalPD, person.BlackTotalPD);
                                        n++;
                                }
                                if (person.WhitePD3 > 15 || person.WhitePD3 < -15)
                                {
                                        ViewModel.AddItem(newFailList, n, person.SmokeSchoolTestID, "White", "3", person.Name, person.WhiteTotalPD, person.BlackTotalPD);
                                        n++;
                                }
                                if (person.WhitePD4 > 15 || person.WhitePD4 < -15)
                                {
                                        ViewModel.AddItem(newFailList, n, person.SmokeSchoolTestID, "White", "4", person.Name, person.WhiteTotalPD, person.BlackTotalPD);
                                        n++;
                                }
                                if (person.WhitePD5 > 15 || person.WhitePD5 < -15)
                                {
                                        ViewModel.AddItem(newFailList, n, person.SmokeSchoolTestID, "White", "5", person.Name, person.WhiteTotalPD, person.BlackTotalPD);
                                        n++;
                                }
                                if (person.WhitePD6 > 15 || person.WhitePD6 < -15)
                                {
                                        ViewModel.AddItem(newFailList, n, person.SmokeSchoolTestID, "White", "6", person.Name, person.WhiteTotalPD, person.BlackTotalPD);
                                        n++;
                                }
                                if (person.WhitePD7 > 15 || person.WhitePD7 < -15)
                                {
                                        ViewModel.AddItem(newFailList, n, person.SmokeSchoolTestID, "White", "7", person.Name, person.WhiteTotalPD, person.BlackTotalPD);
                                        n++;
                                }
                                if (person.WhitePD8 > 15 || person.WhitePD8 < -15)
                                {
                                        ViewModel.AddItem(newFailList, n, person.SmokeSchoolTestID, "White", "8", person.Name, person.WhiteTotalPD, person.BlackTotalPD);
                                        n++;
                                }
                                if (person.WhitePD9 > 15 || person.WhitePD9 < -15)
                                {
                                        ViewModel.AddItem(newFailList, n, person.SmokeSchoolTestID, "White", "9", person.Name, person.WhiteTotalPD, person.BlackTotalPD);
                                        n++;
                                }
                                // A failing WhitePD10 gets label "10" with color "White"; only the
                                // color string tells it apart from a failing black reading 10 of
                                // the same person.
                                if (person.WhitePD10 > 15 || person.WhitePD10 < -15)
                                {
                                        ViewModel.AddItem(newFailList, n, person.SmokeSchoolTestID, "White", "10", person.Name, person.WhiteTotalPD, person.BlackTotalPD);
                                        n++;
                                }
                                if (person.WhitePD11 > 15 || person.WhitePD11 < -15)
                                {
                                        ViewModel.AddItem(newFailList, n, person.SmokeSchoolTestID, "White", "11", person.Name, person.WhiteTotalPD, person.BlackTotalPD);
                                        n++;
                                }
                                if (person.WhitePD12 > 15 || person.WhitePD12 < -15)
                                {
                                        ViewModel.AddItem(newFailList, n, person.SmokeSchoolTestID, "White", "12", person.Name, person.WhiteTotalPD, person.BlackTotalPD);
                                        n++;
                                }
                                if (person.WhitePD13 > 15 || person.WhitePD13 < -15)
                                {
                                        ViewModel.AddItem(newFailList, n, person.SmokeSchoolTestID, "White", "13", person.Name, person.WhiteTotalPD, person.BlackTotalPD);
                                        n++;
                                }
                                if (person.WhitePD14 > 15 || person.WhitePD14 < -15)
                                {
                                        ViewModel.AddItem(newFailList, n, person.SmokeSchoolTestID, "White", "14", person.Name, person.WhiteTotalPD, person.BlackTotalPD);
                                        n++;
                                }
                                if (person.WhitePD15 > 15 || person.WhitePD15 < -15)
                                {
                                        ViewModel.AddItem(newFailList, n, person.SmokeSchoolTestID, "White", "15", person.Name, person.WhiteTotalPD, person.BlackTotalPD);
                                        n++;
                                }
                                if (person.WhitePD16 > 15 || person.WhitePD16 < -15)
                                {
                                        ViewModel.AddItem(newFailList, n, person.SmokeSchoolTestID, "White", "16", person.Name, person.WhiteTotalPD, person.BlackTotalPD);
                                        n++;
                                }
                                if (person.WhitePD17 > 15 || person.WhitePD17 < -15)
                                {
                                        ViewModel.AddItem(newFailList, n, person.SmokeSchoolTestID, "White", "17", person.Name, person.WhiteTotalPD, person.BlackTotalPD);
                                        n++;
                                }
                                if (person.WhitePD18 > 15 || person.WhitePD18 < -15)
                                {
                                        ViewModel.AddItem(newFailList, n, person.SmokeSchoolTestID, "White", "18", person.Name, person.WhiteTotalPD, person.BlackTotalPD);
                                        n++;
                                }
                                if (person.WhitePD19 > 15 || person.WhitePD19 < -15)
                                {
                                        ViewModel.AddItem(newFailList, n, person.SmokeSchoolTestID, "White", "19", person.Name, person.WhiteTotalPD, person.BlackTotalPD);
                                        n++;
                                }
                                if (person.WhitePD20 > 15 || person.WhitePD20 < -15)
                                {
                                        ViewModel.AddItem(newFailList, n, person.SmokeSchoolTestID, "White", "20", person.Name, person.WhiteTotalPD, person.BlackTotalPD);
                                        n++;
                                }
                                if (person.WhitePD21 > 15 || person.WhitePD21 < -15)
                                {
                                        ViewModel.AddItem(newFailList, n, person.SmokeSchoolTestID, "White", "21", person.Name, person.WhiteTotalPD, person.BlackTotalPD);
                                        n++;
                                }
                                if (person.WhitePD22 > 15 || person.WhitePD22 < -15)
                                {
                                        ViewModel.AddItem(newFailList, n, person.SmokeSchoolTestID, "White", "22", person.Name, person.WhiteTotalPD, person.BlackTotalPD);
                                        n++;
                                }
                                if (person.WhitePD23 > 15 || person.WhitePD23 < -15)
                                {
                                        ViewModel.AddItem(newFailList, n, person.SmokeSchoolTestID, "White", "23", person.Name, person.WhiteTotalPD, person.BlackTotalPD);
                                        n++;
                                }
                                if (person.WhitePD24 > 15 || person.WhitePD24 < -15)
                                {
                                        ViewModel.AddItem(newFailList, n, person.SmokeSchoolTestID, "White", "24", person.Name, person.WhiteTotalPD, person.BlackTotalPD);
                                        n++;
                                }
                                // Reading 25 is the last white check; the white total test follows
                                // it.
                                if (person.WhitePD25 > 15 || person.WhitePD25 < -15)
                                {
                                        ViewModel.AddItem(newFailList, n, person.SmokeSchoolTestID, "White", "25", person.Name, person.WhiteTotalPD, person.BlackTotalPD);
                                        n++;
                                }
                                // The same upper-only limit of 180 as the black total, applied to
                                // WhiteTotalPD: 181 adds a row, 180 does not.
                                if (person.WhiteTotalPD > 180)
                                {
                                        // As with the black total, the row gets 9999 and leaves n
                                        // unchanged. It is the last row any one person can
                                        // produce.
                                        ViewModel.AddItem(newFailList, 9999, person.SmokeSchoolTestID, "White", "Total", person.Name, person.WhiteTotalPD, person.BlackTotalPD);
                                }
                        }

                        // The finished list is assigned in one step after every person has been
                        // checked, replacing whatever FailItemList held before. With an empty
                        // FailList, or no failing values, it becomes an empty list rather than
                        // null.
                        ViewModel.FailItemList = newFailList;

                        // The base handler runs last, after FailItemList has been set.
                        base.OnAppearing();
                }
        }
}
