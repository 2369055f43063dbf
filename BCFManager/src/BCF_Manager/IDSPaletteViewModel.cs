/*
 * View model that exposes palette state for WPF data binding. GeneratedHTML, IsConnected and
 * SelectedIDSSpecificationSetId read and write the model directly and raise no change notification
 * of their own. The other properties keep private backing fields and raise OnPropertyChanged. Some
 * of those setters notify only when the value actually changes, and others notify on every
 * assignment.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using JaltaTra.Zoom.IssueAPI;
using JaltaTra.Zoom.IssueAPI.Internal;

namespace BCF_Manager {
    internal class IDSPaletteViewModel : ViewModelBase {

        /// <summary>
        /// The base constructor also receives the model, and this class keeps its own typed
        /// reference for the pass-through properties.
        /// </summary>
        public IDSPaletteViewModel(IDSPaletteModel model) : base(model) {

            _model = model;
        }

        /// <summary>
        /// Each read asks the model again, and each write goes straight to it. Nothing here raises
        /// PropertyChanged, so bindings refresh only if something else notifies.
        /// </summary>
        public string GeneratedHTML { 
            get => _model.GeneratedHTML();
            set => _model.SetGeneratedHTML(value);
        }

        /// <summary>
        /// Queried from the model on every read, with no notification when the connection state
        /// changes.
        /// </summary>
        public bool IsConnected => _model.IsConnected();

        /// <summary>
        /// Notifies on every assignment, even when the same index is assigned again.
        /// </summary>
        public IDSModelIndex SelectedIDSModelIndex { get => _selectedIDSModelIndex;
            set {
                _selectedIDSModelIndex = value;
                OnPropertyChanged(nameof(SelectedIDSModelIndex));
            }
        }

        public ImageSource CloudIconSource {
            get => _cloudImageSource; 
            set {
                _cloudImageSource = value;
                OnPropertyChanged(nameof(CloudIconSource));
            } 
        }

        public ImageSource ModelSelectionImageSource {
            get => _modelSelectionImageSource;
            set {
                _modelSelectionImageSource = value;
                OnPropertyChanged(nameof(ModelSelectionImageSource));
            }
        }

        /// <summary>
        /// Always Collapsed, so any element bound to this stays hidden.
        /// </summary>
        public Visibility IsHostedByRevit => Visibility.Collapsed;

        public IReadOnlyList<IDSSpecificationSet> IDSSpecificationSets {
            get => _IDSSpecificationSets;
            set {
                // This is a reference comparison, so a new list holding the same items still
                // replaces the field and notifies.
                if (_IDSSpecificationSets == value) return;
                _IDSSpecificationSets = value;
                OnPropertyChanged(nameof(IDSSpecificationSets));
            }
        }

        /// <summary>
        /// Stored in the model, not in a field here, and raises no PropertyChanged.
        /// </summary>
        public long SelectedIDSSpecificationSetId {
            get => _model.SelectedIDSSpecificationSetId();
            set => _model.SetSelectedIDSSpecificationSetId(value);
        }

        public bool ModelSearchToggleEnabled {
            get => _modelSearchToggleEnabled;
            set {
                if (_modelSearchToggleEnabled != value) {
                    _modelSearchToggleEnabled = value;
                    OnPropertyChanged(nameof(ModelSearchToggleEnabled));
                }
            }
        }

        /// <summary>
        /// Backed by _isModelSelectionButtonEnabled.
        /// </summary>
        public bool HasSelectionInModel {
            get => _isModelSelectionButtonEnabled;
            set {
                if (_isModelSelectionButtonEnabled != value) {
                    _isModelSelectionButtonEnabled = value;
                    OnPropertyChanged(nameof(HasSelectionInModel));
                }
            }
        }

        public bool IsSearchByTextEnabled {
            get => _isSearchTextEnabled;
            set {
                if (_isSearchTextEnabled != value) {
                    _isSearchTextEnabled = value;
                    OnPropertyChanged(nameof(IsSearchByTextEnabled));
                }
            }
        }

        public bool IsFilteredByModelSelection { 
            get => _isFilteredByModelSelection;
            set {
                _isFilteredByModelSelection = value;
                OnPropertyChanged(nameof(IsFilteredByModelSelection));
            }
        }

        public IEnumerable<string> FilterByIFCClasses {
            get => _filterByIFCClasses;
            set {
                // A null value is treated as an empty set of classes.
                var filterByIFCClasses = value ?? Array.Empty<string>();
                // Both sides are compared as sorted sequences, so order is ignored but duplicates
                // count. For example, ["B","A"] replacing ["A","B"] does not notify, while
                // ["A","A"] replacing ["A"] does. The unsorted input is what gets stored.
                if (!_filterByIFCClasses.OrderBy(c => c).SequenceEqual(filterByIFCClasses.OrderBy(c => c))) {
                    _filterByIFCClasses = filterByIFCClasses;
                    OnPropertyChanged(nameof(FilterByIFCClasses));
                }
            }
        }

        public string FilterBySearchText {
            // Null reads as empty, but the setter compares the raw field, so assigning "" while
            // the field is null still notifies once.
            get => _filterBySearchText ?? string.Empty;
            set { 
                if (_filterBySearchText != value) {
                    _filterBySearchText = value;
                    OnPropertyChanged(nameof(FilterBySearchText));
                }
            }
        }

        public string FilterResultInfoText {
            get => _filterResultInfoText ?? string.Empty;
            set {
                if (_filterResultInfoText != value) {
                    _filterResultInfoText = value;
                    OnPropertyChanged(nameof(FilterResultInfoText));
                }
            }
        }

        private readonly IDSPaletteModel _model;
        private ImageSource _cloudImageSource;
        private ImageSource _modelSelectionImageSource;
        private bool _isModelSelectionButtonEnabled;
        
        private IDSModelIndex _selectedIDSModelIndex;
        
        private bool _isSearchTextEnabled;
        private string _filterBySearchText;
        private string _filterResultInfoText;
        private IReadOnlyList<IDSSpecificationSet> _IDSSpecificationSets;
        private bool _modelSearchToggleEnabled;
        private bool _isFilteredByModelSelection;
        
        /// <summary>
        /// Starts as an empty array so the comparison in FilterByIFCClasses never sorts a null
        /// sequence.
        /// </summary>
        private IEnumerable<string> _filterByIFCClasses = Array.Empty<string>();

    }
}
