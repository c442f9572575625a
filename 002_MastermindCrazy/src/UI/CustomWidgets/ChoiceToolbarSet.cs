using System.Collections.Generic;
using System.Collections.ObjectModel;
using Android.Widget;
using MasterMindCrazy.Core;
using MasterMindCrazy.UI.ImageButtons;

namespace MasterMindCrazy.UI.CustomWidgets
{
    /// <summary>
    /// The colour picker: one ChoiceToolbar per choice in the container, of which one is selected.
    /// </summary>
    public class ChoiceToolbarSet
    {
        LinearLayout _container;
        List<ChoiceToolbar> _choiceToolbars = new List<ChoiceToolbar>();

        public IEnumerable<ChoiceToolbar> ChoiceToolbars { get { return _choiceToolbars; } }

        public Choice SelectedChoice { get; set; }

        public ChoiceToolbarSet(LinearLayout container)
        {
            _container = container;
        }

        /// <summary>
        /// Rebuilds the buttons on each call; the choice selected before stays selected if it is
        /// still in the set.
        /// </summary>
        public void SetupChoiceToolbar(ObservableCollection<Choice> choices)
        {
            int? selectedId = SelectedChoice?.ID;
            SelectedChoice = null;
            _container.RemoveAllViews();
            _choiceToolbars.Clear();

            foreach (var choice in choices)
            {
                if (choice == null) continue;
                var toolbar = new ChoiceToolbar(_container.Context, choice) { ChoiceToolbarSet = this };
                _choiceToolbars.Add(toolbar);
                _container.AddView(toolbar);
                if (choice.ID == selectedId) toolbar.Select();
            }
        }
    }
}
