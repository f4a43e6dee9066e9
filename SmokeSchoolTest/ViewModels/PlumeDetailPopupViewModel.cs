/*
 * Builds the data behind a popup that shows 25 numbered plumes, each with a white and a black
 * reading and any stored comment for each, plus a separate one-row total. The constructor reads
 * shared static state on App (_PlumeDetail for the readings, _CommentList for comments, IsSunglass
 * for a display flag), fills PlumeList and TotalList, and wires three commands. The comment
 * commands pass their input to the next popup by writing App._CommentPlumeInfo, and App._Comment
 * for reviews, before pushing a modal page, so those pages get no constructor arguments. If any
 * step of construction throws, the catch block shows an alert, calls App.ClearAll and pushes a
 * login page.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Input;
using SmokeSchoolTest.Models;
using SmokeSchoolTest.Pages;
using SmokeSchoolTest.Services;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SmokeSchoolTest.ViewModels
{
    /// <summary>
    /// View model bound by the plume detail popup; it implements INotifyPropertyChanged so a
    /// binding refreshes when one of the list or flag properties is replaced through its setter.
    /// </summary>
    public class PlumeDetailPopupViewModel : INotifyPropertyChanged
    {
        #region Properties

        /// <summary>
        /// Stored first in the constructor and used by all three commands and by the catch block to
        /// push or pop pages.
        /// </summary>
        private Xamarin.Forms.INavigation _navigation;

        /// <summary>
        /// Backing field for PlumeList; it is assigned only through the property setter so that a
        /// change notification fires.
        /// </summary>
        private List<PlumeDetail> _plumeList;

        /// <summary>
        /// After construction this holds a single "Total" row, kept apart from the per-plume rows
        /// in PlumeList.
        /// </summary>
        public List<PlumeDetail> TotalList
        {
            get { return _totalList; }
            set
            {
                // Lists are compared by reference, so only assigning a different list object
                // raises TotalList; adding items to the current list with List<T>.Add raises
                // nothing, which is why all rows are added inside the constructor.
                if (value != _totalList)
                {
                    _totalList = value;
                    OnPropertyChanged("TotalList");
                }
            }
        }

        /// <summary>
        /// Backing field for TotalList.
        /// </summary>
        private List<PlumeDetail> _totalList;

        /// <summary>
        /// Holds 25 rows in the order "Plume 1" to "Plume 25", each pairing a white and a black
        /// PlumeObject.
        /// </summary>
        public List<PlumeDetail> PlumeList
        {
            get { return _plumeList; }
            set
            {
                // Same reference test as TotalList: mutating the existing list gives bound views
                // no notice.
                if (value != _plumeList)
                {
                    _plumeList = value;
                    OnPropertyChanged("PlumeList");
                }
            }
        }

        /// <summary>
        /// Copied once from App.IsSunglass in the constructor; later changes to App.IsSunglass are
        /// not reflected here unless the property is set again.
        /// </summary>
        private bool _isSunglass;

        public bool IsSunglass
        {
            get { return _isSunglass; }
            set
            {
                // For a bool this is a value comparison, so setting the same value twice raises no
                // event.
                if (value != _isSunglass)
                {
                    _isSunglass = value;
                    OnPropertyChanged("IsSunglass");
                }
            }
        }

        /// <summary>
        /// Closes this popup by popping the top modal page; the lower-case name is the binding
        /// path, and bindings match names case-sensitively, so a rename must also change the view.
        /// </summary>
        public ICommand dismissCommand { set; get; }

        /// <summary>
        /// Takes a string parameter that AddComment stores in App._CommentPlumeInfo before opening
        /// OutlierPopup.
        /// </summary>
        public ICommand CommentCommand { set; get; }

        /// <summary>
        /// Takes the PlumeObject of a white or black cell and opens OutlierCommentPopup with that
        /// cell's code and comment.
        /// </summary>
        public ICommand ReviewCommand { set; get; }

        #endregion

        #region Constructor

        /// <summary>
        /// Everything runs inside one try block, so a failure at any step, such as a null
        /// App._CommentList or App._PlumeDetail, abandons the whole build and falls through to the
        /// login reset below.
        /// </summary>
        public PlumeDetailPopupViewModel(INavigation navigation)
        {
            try
            {
                // Assigned before anything that can throw, so the catch block has a navigation
                // object to push the login page with.
                _navigation = navigation;

                // Snapshot of the shared flag at the moment the popup is built.
                IsSunglass = App.IsSunglass;

                // Both lists are created empty and then filled with Add; because Add raises no
                // notification, these setters are the only change events for the lists.
                PlumeList = new List<PlumeDetail>();
                TotalList = new List<PlumeDetail>();

                #region Outlier Comment

                // For each plume number 1 to 25 two lookups are made: SmokeType 0 for the white
                // cell and SmokeType 1 for the black cell, as the rows below show. FirstOrDefault
                // returns the first match in list order, so a second comment for the same plume
                // and type is ignored, and it returns null when there is none. Each lookup scans
                // the whole comment list, which gives 50 scans in total.
                var wC1 = App._CommentList.Where(a => a.PlumeNo == 1 && a.SmokeType == 0).FirstOrDefault();
                var bC1 = App._CommentList.Where(a => a.PlumeNo == 1 && a.SmokeType == 1).FirstOrDefault();

                // Same pair of lookups for plume 2; the pattern repeats unchanged through plume
                // 25.
                var wC2 = App._CommentList.Where(a => a.PlumeNo == 2 && a.SmokeType == 0).FirstOrDefault();
                var bC2 = App._CommentList.Where(a => a.PlumeNo == 2 && a.SmokeType == 1).FirstOrDefault();

                var wC3 = App._CommentList.Where(a => a.PlumeNo == 3 && a.SmokeType == 0).FirstOrDefault();
                var bC3 = App._CommentList.Where(a => a.PlumeNo == 3 && a.SmokeType == 1).FirstOrDefault();

                var wC4 = App._CommentList.Where(a => a.PlumeNo == 4 && a.SmokeType == 0).FirstOrDefault();
                var bC4 = App._CommentList.Where(a => a.PlumeNo == 4 && a.SmokeType == 1).FirstOrDefault();

                var wC5 = App._CommentList.Where(a => a.PlumeNo == 5 && a.SmokeType == 0).FirstOrDefault();
                var bC5 = App._CommentList.Where(a => a.PlumeNo == 5 && a.SmokeType == 1).FirstOrDefault();

                var wC6 = App._CommentList.Where(a => a.PlumeNo == 6 && a.SmokeType == 0).FirstOrDefault();
                var bC6 = App._CommentList.Where(a => a.PlumeNo == 6 && a.SmokeType == 1).FirstOrDefault();

                var wC7 = App._CommentList.Where(a => a.PlumeNo == 7 && a.SmokeType == 0).FirstOrDefault();
                var bC7 = App._CommentList.Where(a => a.PlumeNo == 7 && a.SmokeType == 1).FirstOrDefault();

                var wC8 = App._CommentList.Where(a => a.PlumeNo == 8 && a.SmokeType == 0).FirstOrDefault();
                var bC8 = App._CommentList.Where(a => a.PlumeNo == 8 && a.SmokeType == 1).FirstOrDefault();

                var wC9 = App._CommentList.Where(a => a.PlumeNo == 9 && a.SmokeType == 0).FirstOrDefault();
                var bC9 = App._CommentList.Where(a => a.PlumeNo == 9 && a.SmokeType == 1).FirstOrDefault();

                var wC10 = App._CommentList.Where(a => a.PlumeNo == 10 && a.SmokeType == 0).FirstOrDefault();
                var bC10 = App._CommentList.Where(a => a.PlumeNo == 10 && a.SmokeType == 1).FirstOrDefault();

                var wC11 = App._CommentList.Where(a => a.PlumeNo == 11 && a.SmokeType == 0).FirstOrDefault();
                var bC11 = App._CommentList.Where(a => a.PlumeNo == 11 && a.SmokeType == 1).FirstOrDefault();

                var wC12 = App._CommentList.Where(a => a.PlumeNo == 12 && a.SmokeType == 0).FirstOrDefault();
                var bC12 = App._CommentList.Where(a => a.PlumeNo == 12 && a.SmokeType == 1).FirstOrDefault();

                var wC13 = App._CommentList.Where(a => a.PlumeNo == 13 && a.SmokeType == 0).FirstOrDefault();
                var bC13 = App._CommentList.Where(a => a.PlumeNo == 13 && a.SmokeType == 1).FirstOrDefault();

                var wC14 = App._CommentList.Where(a => a.PlumeNo == 14 && a.SmokeType == 0).FirstOrDefault();
                var bC14 = App._CommentList.Where(a => a.PlumeNo == 14 && a.SmokeType == 1).FirstOrDefault();

                var wC15 = App._CommentList.Where(a => a.PlumeNo == 15 && a.SmokeType == 0).FirstOrDefault();
                var bC15 = App._CommentList.Where(a => a.PlumeNo == 15 && a.SmokeType == 1).FirstOrDefault();

                var wC16 = App._CommentList.Where(a => a.PlumeNo == 16 && a.SmokeType == 0).FirstOrDefault();
                var bC16 = App._CommentList.Where(a => a.PlumeNo == 16 && a.SmokeType == 1).FirstOrDefault();

                var wC17 = App._CommentList.Where(a => a.PlumeNo == 17 && a.SmokeType == 0).FirstOrDefault();
                var bC17 = App._CommentList.Where(a => a.PlumeNo == 17 && a.SmokeType == 1).FirstOrDefault();

                var wC18 = App._CommentList.Where(a => a.PlumeNo == 18 && a.SmokeType == 0).FirstOrDefault();
                var bC18 = App._CommentList.Where(a => a.PlumeNo == 18 && a.SmokeType == 1).FirstOrDefault();

                var wC19 = App._CommentList.Where(a => a.PlumeNo == 19 && a.SmokeType == 0).FirstOrDefault();
                var bC19 = App._CommentList.Where(a => a.PlumeNo == 19 && a.SmokeType == 1).FirstOrDefault();

                var wC20 = App._CommentList.Where(a => a.PlumeNo == 20 && a.SmokeType == 0).FirstOrDefault();
                var bC20 = App._CommentList.Where(a => a.PlumeNo == 20 && a.SmokeType == 1).FirstOrDefault();

                var wC21 = App._CommentList.Where(a => a.PlumeNo == 21 && a.SmokeType == 0).FirstOrDefault();
                var bC21 = App._CommentList.Where(a => a.PlumeNo == 21 && a.SmokeType == 1).FirstOrDefault();

                var wC22 = App._CommentList.Where(a => a.PlumeNo == 22 && a.SmokeType == 0).FirstOrDefault();
                var bC22 = App._CommentList.Where(a => a.PlumeNo == 22 && a.SmokeType == 1).FirstOrDefault();

                var wC23 = App._CommentList.Where(a => a.PlumeNo == 23 && a.SmokeType == 0).FirstOrDefault();
                var bC23 = App._CommentList.Where(a => a.PlumeNo == 23 && a.SmokeType == 1).FirstOrDefault();

                var wC24 = App._CommentList.Where(a => a.PlumeNo == 24 && a.SmokeType == 0).FirstOrDefault();
                var bC24 = App._CommentList.Where(a => a.PlumeNo == 24 && a.SmokeType == 1).FirstOrDefault();

                var wC25 = App._CommentList.Where(a => a.PlumeNo == 25 && a.SmokeType == 0).FirstOrDefault();
                // Last pair of lookups; the numbers used here must match the row built for "Plume
                // 25" below, since each row picks its comments by variable name, not by searching.
                var bC25 = App._CommentList.Where(a => a.PlumeNo == 25 && a.SmokeType == 1).FirstOrDefault();

                #endregion

                // Each row copies WhitePDn and BlackPDn twice: once into WValue and BValue and
                // once into the PlumeValue of WObject and BObject, whose No is "Wn" or "Bn". A
                // missing comment becomes string.Empty rather than null. For example, if
                // _CommentList holds a SmokeType 1 entry with PlumeNo 1, B1 gets that entry's
                // Comment text while W1 gets an empty string.
                PlumeList.Add(new PlumeDetail
                {
                    PlumeNo = "Plume 1",
                    WValue = App._PlumeDetail.WhitePD1,
                    BValue = App._PlumeDetail.BlackPD1,
                    WObject = new PlumeObject { No = "W1", PlumeValue = App._PlumeDetail.WhitePD1, Comment = wC1 != null ? wC1.Comment : string.Empty },
                    BObject = new PlumeObject { No = "B1", PlumeValue = App._PlumeDetail.BlackPD1, Comment = bC1 != null ? bC1.Comment : string.Empty }
                });

                // Plume 2 follows the same shape as Plume 1, using WhitePD2, BlackPD2 and the wC2
                // and bC2 lookups.
                PlumeList.Add(new PlumeDetail
                {
                    PlumeNo = "Plume 2",
                    WValue = App._PlumeDetail.WhitePD2,
                    BValue = App._PlumeDetail.BlackPD2,
                    WObject = new PlumeObject { No = "W2", PlumeValue = App._PlumeDetail.WhitePD2, Comment = wC2 != null ? wC2.Comment : string.Empty },
                    BObject = new PlumeObject { No = "B2", PlumeValue = App._PlumeDetail.BlackPD2, Comment = bC2 != null ? bC2.Comment : string.Empty }
                });

                PlumeList.Add(new PlumeDetail
                {
                    PlumeNo = "Plume 3",
                    WValue = App._PlumeDetail.WhitePD3,
                    BValue = App._PlumeDetail.BlackPD3,
                    WObject = new PlumeObject { No = "W3", PlumeValue = App._PlumeDetail.WhitePD3, Comment = wC3 != null ? wC3.Comment : string.Empty },
                    BObject = new PlumeObject { No = "B3", PlumeValue = App._PlumeDetail.BlackPD3, Comment = bC3 != null ? bC3.Comment : string.Empty }
                });

                PlumeList.Add(new PlumeDetail
                {
                    PlumeNo = "Plume 4",
                    WValue = App._PlumeDetail.WhitePD4,
                    BValue = App._PlumeDetail.BlackPD4,
                    WObject = new PlumeObject { No = "W4", PlumeValue = App._PlumeDetail.WhitePD4, Comment = wC4 != null ? wC4.Comment : string.Empty },
                    BObject = new PlumeObject { No = "B4", PlumeValue = App._PlumeDetail.BlackPD4, Comment = bC4 != null ? bC4.Comment : string.Empty }
                });

                PlumeList.Add(new PlumeDetail
                {
                    PlumeNo = "Plume 5",
                    WValue = App._PlumeDetail.WhitePD5,
                    BValue = App._PlumeDetail.BlackPD5,
                    WObject = new PlumeObject { No = "W5", PlumeValue = App._PlumeDetail.WhitePD5, Comment = wC5 != null ? wC5.Comment : string.Empty },
                    BObject = new PlumeObject { No = "B5", PlumeValue = App._PlumeDetail.BlackPD5, Comment = bC5 != null ? bC5.Comment : string.Empty }
                });

                PlumeList.Add(new PlumeDetail
                {
                    PlumeNo = "Plume 6",
                    WValue = App._PlumeDetail.WhitePD6,
                    BValue = App._PlumeDetail.BlackPD6,
                    WObject = new PlumeObject { No = "W6", PlumeValue = App._PlumeDetail.WhitePD6, Comment = wC6 != null ? wC6.Comment : string.Empty },
                    BObject = new PlumeObject { No = "B6", PlumeValue = App._PlumeDetail.BlackPD6, Comment = bC6 != null ? bC6.Comment : string.Empty }
                });

                PlumeList.Add(new PlumeDetail
                {
                    PlumeNo = "Plume 7",
                    WValue = App._PlumeDetail.WhitePD7,
                    BValue = App._PlumeDetail.BlackPD7,
                    WObject = new PlumeObject { No = "W7", PlumeValue = App._PlumeDetail.WhitePD7, Comment = wC7 != null ? wC7.Comment : string.Empty },
                    BObject = new PlumeObject { No = "B7", PlumeValue = App._PlumeDetail.BlackPD7, Comment = bC7 != null ? bC7.Comment : string.Empty }
                });

                PlumeList.Add(new PlumeDetail
                {
                    PlumeNo = "Plume 8",
                    WValue = App._PlumeDetail.WhitePD8,
                    BValue = App._PlumeDetail.BlackPD8,
                    WObject = new PlumeObject { No = "W8", PlumeValue = App._PlumeDetail.WhitePD8, Comment = wC8 != null ? wC8.Comment : string.Empty },
                    BObject = new PlumeObject { No = "B8", PlumeValue = App._PlumeDetail.BlackPD8, Comment = bC8 != null ? bC8.Comment : string.Empty }
                });

                PlumeList.Add(new PlumeDetail
                {
                    PlumeNo = "Plume 9",
                    WValue = App._PlumeDetail.WhitePD9,
                    BValue = App._PlumeDetail.BlackPD9,
                    WObject = new PlumeObject { No = "W9", PlumeValue = App._PlumeDetail.WhitePD9, Comment = wC9 != null ? wC9.Comment : string.Empty },
                    BObject = new PlumeObject { No = "B9", PlumeValue = App._PlumeDetail.BlackPD9, Comment = bC9 != null ? bC9.Comment : string.Empty }
                });

                // Row numbers, App._PlumeDetail property suffixes, the "Wn"/"Bn" codes and the
                // lookup variables must all agree; here every one of them uses 10.
                PlumeList.Add(new PlumeDetail
                {
                    PlumeNo = "Plume 10",
                    WValue = App._PlumeDetail.WhitePD10,
                    BValue = App._PlumeDetail.BlackPD10,
                    WObject = new PlumeObject { No = "W10", PlumeValue = App._PlumeDetail.WhitePD10, Comment = wC10 != null ? wC10.Comment : string.Empty },
                    BObject = new PlumeObject { No = "B10", PlumeValue = App._PlumeDetail.BlackPD10, Comment = bC10 != null ? bC10.Comment : string.Empty }
                });

                PlumeList.Add(new PlumeDetail
                {
                    PlumeNo = "Plume 11",
                    WValue = App._PlumeDetail.WhitePD11,
                    BValue = App._PlumeDetail.BlackPD11,
                    WObject = new PlumeObject { No = "W11", PlumeValue = App._PlumeDetail.WhitePD11, Comment = wC11 != null ? wC11.Comment : string.Empty },
                    BObject = new PlumeObject { No = "B11", PlumeValue = App._PlumeDetail.BlackPD11, Comment = bC11 != null ? bC11.Comment : string.Empty }
                });

                PlumeList.Add(new PlumeDetail
                {
                    PlumeNo = "Plume 12",
                    WValue = App._PlumeDetail.WhitePD12,
                    BValue = App._PlumeDetail.BlackPD12,
                    WObject = new PlumeObject { No = "W12", PlumeValue = App._PlumeDetail.WhitePD12, Comment = wC12 != null ? wC12.Comment : string.Empty },
                    BObject = new PlumeObject { No = "B12", PlumeValue = App._PlumeDetail.BlackPD12, Comment = bC12 != null ? bC12.Comment : string.Empty }
                });

                PlumeList.Add(new PlumeDetail
                {
                    PlumeNo = "Plume 13",
                    WValue = App._PlumeDetail.WhitePD13,
                    BValue = App._PlumeDetail.BlackPD13,
                    WObject = new PlumeObject { No = "W13", PlumeValue = App._PlumeDetail.WhitePD13, Comment = wC13 != null ? wC13.Comment : string.Empty },
                    BObject = new PlumeObject { No = "B13", PlumeValue = App._PlumeDetail.BlackPD13, Comment = bC13 != null ? bC13.Comment : string.Empty }
                });

                PlumeList.Add(new PlumeDetail
                {
                    PlumeNo = "Plume 14",
                    WValue = App._PlumeDetail.WhitePD14,
                    BValue = App._PlumeDetail.BlackPD14,
                    WObject = new PlumeObject { No = "W14", PlumeValue = App._PlumeDetail.WhitePD14, Comment = wC14 != null ? wC14.Comment : string.Empty },
                    BObject = new PlumeObject { No = "B14", PlumeValue = App._PlumeDetail.BlackPD14, Comment = bC14 != null ? bC14.Comment : string.Empty }
                });

                PlumeList.Add(new PlumeDetail
                {
                    PlumeNo = "Plume 15",
                    WValue = App._PlumeDetail.WhitePD15,
                    BValue = App._PlumeDetail.BlackPD15,
                    WObject = new PlumeObject { No = "W15", PlumeValue = App._PlumeDetail.WhitePD15, Comment = wC15 != null ? wC15.Comment : string.Empty },
                    BObject = new PlumeObject { No = "B15", PlumeValue = App._PlumeDetail.BlackPD15, Comment = bC15 != null ? bC15.Comment : string.Empty }
                });

                PlumeList.Add(new PlumeDetail
                {
                    PlumeNo = "Plume 16",
                    WValue = App._PlumeDetail.WhitePD16,
                    BValue = App._PlumeDetail.BlackPD16,
                    WObject = new PlumeObject { No = "W16", PlumeValue = App._PlumeDetail.WhitePD16, Comment = wC16 != null ? wC16.Comment : string.Empty },
                    BObject = new PlumeObject { No = "B16", PlumeValue = App._PlumeDetail.BlackPD16, Comment = bC16 != null ? bC16.Comment : string.Empty }
                });

                PlumeList.Add(new PlumeDetail
                {
                    PlumeNo = "Plume 17",
                    WValue = App._PlumeDetail.WhitePD17,
                    BValue = App._PlumeDetail.BlackPD17,
                    WObject = new PlumeObject { No = "W17", PlumeValue = App._PlumeDetail.WhitePD17, Comment = wC17 != null ? wC17.Comment : string.Empty },
                    BObject = new PlumeObject { No = "B17", PlumeValue = App._PlumeDetail.BlackPD17, Comment = bC17 != null ? bC17.Comment : string.Empty }
                });

                PlumeList.Add(new PlumeDetail
                {
                    PlumeNo = "Plume 18",
                    WValue = App._PlumeDetail.WhitePD18,
                    BValue = App._PlumeDetail.BlackPD18,
                    WObject = new PlumeObject { No = "W18", PlumeValue = App._PlumeDetail.WhitePD18, Comment = wC18 != null ? wC18.Comment : string.Empty },
                    BObject = new PlumeObject { No = "B18", PlumeValue = App._PlumeDetail.BlackPD18, Comment = bC18 != null ? bC18.Comment : string.Empty }
                });

                PlumeList.Add(new PlumeDetail
                {
                    PlumeNo = "Plume 19",
                    WValue = App._PlumeDetail.WhitePD19,
                    BValue = App._PlumeDetail.BlackPD19,
                    WObject = new PlumeObject { No = "W19", PlumeValue = App._PlumeDetail.WhitePD19, Comment = wC19 != null ? wC19.Comment : string.Empty },
                    BObject = new PlumeObject { No = "B19", PlumeValue = App._PlumeDetail.BlackPD19, Comment = bC19 != null ? bC19.Comment : string.Empty }
                });

                PlumeList.Add(new PlumeDetail
                {
                    PlumeNo = "Plume 20",
                    WValue = App._PlumeDetail.WhitePD20,
                    BValue = App._PlumeDetail.BlackPD20,
                    WObject = new PlumeObject { No = "W20", PlumeValue = App._PlumeDetail.WhitePD20, Comment = wC20 != null ? wC20.Comment : string.Empty },
                    BObject = new PlumeObject { No = "B20", PlumeValue = App._PlumeDetail.BlackPD20, Comment = bC20 != null ? bC20.Comment : string.Empty }
                });

                PlumeList.Add(new PlumeDetail
                {
                    PlumeNo = "Plume 21",
                    WValue = App._PlumeDetail.WhitePD21,
                    BValue = App._PlumeDetail.BlackPD21,
                    WObject = new PlumeObject { No = "W21", PlumeValue = App._PlumeDetail.WhitePD21, Comment = wC21 != null ? wC21.Comment : string.Empty },
                    BObject = new PlumeObject { No = "B21", PlumeValue = App._PlumeDetail.BlackPD21, Comment = bC21 != null ? bC21.Comment : string.Empty }
                });

                PlumeList.Add(new PlumeDetail
                {
                    PlumeNo = "Plume 22",
                    WValue = App._PlumeDetail.WhitePD22,
                    BValue = App._PlumeDetail.BlackPD22,
                    WObject = new PlumeObject { No = "W22", PlumeValue = App._PlumeDetail.WhitePD22, Comment = wC22 != null ? wC22.Comment : string.Empty },
                    BObject = new PlumeObject { No = "B22", PlumeValue = App._PlumeDetail.BlackPD22, Comment = bC22 != null ? bC22.Comment : string.Empty }
                });

                PlumeList.Add(new PlumeDetail
                {
                    PlumeNo = "Plume 23",
                    WValue = App._PlumeDetail.WhitePD23,
                    BValue = App._PlumeDetail.BlackPD23,
                    WObject = new PlumeObject { No = "W23", PlumeValue = App._PlumeDetail.WhitePD23, Comment = wC23 != null ? wC23.Comment : string.Empty },
                    BObject = new PlumeObject { No = "B23", PlumeValue = App._PlumeDetail.BlackPD23, Comment = bC23 != null ? bC23.Comment : string.Empty }
                });

                PlumeList.Add(new PlumeDetail
                {
                    PlumeNo = "Plume 24",
                    WValue = App._PlumeDetail.WhitePD24,
                    BValue = App._PlumeDetail.BlackPD24,
                    WObject = new PlumeObject { No = "W24", PlumeValue = App._PlumeDetail.WhitePD24, Comment = wC24 != null ? wC24.Comment : string.Empty },
                    BObject = new PlumeObject { No = "B24", PlumeValue = App._PlumeDetail.BlackPD24, Comment = bC24 != null ? bC24.Comment : string.Empty }
                });

                // Final per-plume row, which leaves PlumeList with exactly 25 entries in plume
                // order.
                PlumeList.Add(new PlumeDetail
                {
                    PlumeNo = "Plume 25",
                    WValue = App._PlumeDetail.WhitePD25,
                    BValue = App._PlumeDetail.BlackPD25,
                    WObject = new PlumeObject { No = "W25", PlumeValue = App._PlumeDetail.WhitePD25, Comment = wC25 != null ? wC25.Comment : string.Empty },
                    BObject = new PlumeObject { No = "B25", PlumeValue = App._PlumeDetail.BlackPD25, Comment = bC25 != null ? bC25.Comment : string.Empty }
                });

                // The total row sets only the label and the two totals; WObject and BObject are
                // left unset, so this row has no comment cells to pass to ReviewCommand.
                TotalList.Add(new PlumeDetail
                {
                    PlumeNo = "Total",
                    WValue = App._PlumeDetail.WhiteTotalPD,
                    BValue = App._PlumeDetail.BlackTotalPD
                });

                // The async lambda makes Execute return as soon as PopModalAsync starts, not when
                // the popup has closed.
                dismissCommand = new Command(async () =>
                {
                    await _navigation.PopModalAsync();
                });

                // AddComment receives the string command parameter unchanged.
                CommentCommand = new Command<string>(AddComment);
                // ShowComment receives a PlumeObject, so the view must pass a cell object such as
                // a row's WObject or BObject, not a string.
                ReviewCommand = new Command<PlumeObject>(ShowComment);
            }
            catch (Exception)
            {
                // Reached when any step above throws; the recovery is posted to the main thread
                // because alerts and navigation are UI work.
                Device.BeginInvokeOnMainThread(() =>
                {
                    // DisplayAlert is not awaited, so ClearAll and the push to the login page run
                    // while the alert is still showing.
                    Application.Current.MainPage.DisplayAlert("Error", "Error on plume detail popup, please check your internet connection.", "Close");

                    // Runs before the login page is shown, so that page starts after App has been
                    // cleared.
                    App.ClearAll();

                    // The login page is wrapped in a NavigationPage with its bar hidden and pushed
                    // onto the current stack through _navigation, not set as
                    // Application.Current.MainPage.
                    var navigationPage = new NavigationPage(new LoginPage());
                    NavigationPage.SetHasNavigationBar(navigationPage, false);
                    _navigation.PushAsync(navigationPage);
                });
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// The modal popup takes no arguments, so the plume key travels through
        /// App._CommentPlumeInfo; it must be written before the push, and the push is not awaited,
        /// so this method returns before the popup appears.
        /// </summary>
        private void AddComment(string PlumeNo)
        {
            App._CommentPlumeInfo = PlumeNo;
            _navigation.PushModalAsync(new OutlierPopup());
        }

        /// <summary>
        /// Copies the cell's code (for example "W3") and its comment text, possibly string.Empty,
        /// into App statics, then opens OutlierCommentPopup as a modal; the push is not awaited.
        /// </summary>
        private void ShowComment(PlumeObject Comment)
        {
            App._CommentPlumeInfo = Comment.No;
            App._Comment = Comment.Comment;
            _navigation.PushModalAsync(new OutlierCommentPopup());
        }

        #endregion

        #region INotifyPropertyChanged

        /// <summary>
        /// Raised by the property setters above; subscribers receive the property name as a string.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The setters pass literal names such as "PlumeList", so renaming a property means
        /// changing that string as well or the binding stops updating.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName = null)
        {
            // The null-conditional call skips raising the event when there are no subscribers, so
            // setting a property before any binding exists does not throw.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion
    }
}
