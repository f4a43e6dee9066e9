/*
 * Exposes the instructor practice results already held in App._instructorPracticeResultList to a
 * bound view. The reference is taken once, when the view model is built, and the class itself
 * raises no change for it.
 */
using System.Collections.Generic;
using System.ComponentModel;
using Xamarin.Forms;
using SmokeSchoolTest.Models;

namespace SmokeSchoolTest.ViewModels
{
    public class InstructorPracticeResultViewModel : INotifyPropertyChanged
    {
        public InstructorPracticeResultViewModel(INavigation navigation)
        {
            // When the App field is null, PracticeResultList stays null.
            if(App._instructorPracticeResultList != null)
            {
                PracticeResultList = App._instructorPracticeResultList;
            }
        }

        public List<InstructorPracticeResult> PracticeResultList { get; }

        #region INotifyPropertyChanged implementation

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(
                string propertyName = null)
        {
            PropertyChanged?.Invoke(this,
         new PropertyChangedEventArgs(propertyName));
        }

        #endregion
    }
}
