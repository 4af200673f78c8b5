/*
 * Holds the label, command and style name that a button binds to; each setter raises change
 * notifications through SetProperty.
 */
#region

using System;
using System.Windows.Input;
using DrabeTia.Core.Models;
using DrabeTia.Core.MVVM;

#endregion

namespace DrabeTia.Core.ViewModels.Forms.Commands {
    public class ButtonCommandModel : LocalizedViewModel {
        private LocString _label;
        private ICommand _command;

        public LocString Label {
            get => _label;
            set => SetProperty(ref _label, value);
        }

        public ICommand Command {
            get => _command;
            set => SetProperty(ref _command, value);
        }

        /// <summary>
        /// Starts as the default button style name until a caller assigns another.
        /// </summary>
        private string _style = "Style-Button-Default";

        public string Style {
            get => _style;
            set => SetProperty(ref _style, value);
        }

        public ButtonCommandModel(LocString aLabel, ICommand aCommand) {
            Label = aLabel;
            Command = aCommand;
        }

        /// <summary>
        /// Wraps a plain action in a RelayCommand; no can-execute check is supplied here.
        /// </summary>
        public ButtonCommandModel(LocString aLabel, Action anAction) {
            Label = aLabel;
            Command = new RelayCommand(anAction);
        }
    }
}
