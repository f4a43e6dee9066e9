[global::Xamarin.Forms.Xaml.XamlResourceIdAttribute("SmokeSchoolTest.Pages.Plot.xaml", "Pages/Plot.xaml", typeof(global::SmokeSchoolTest.Pages.Plot))]

namespace SmokeSchoolTest.Pages {
    using System;
    using System.Reflection;
    
    
    [global::Xamarin.Forms.Xaml.XamlFilePathAttribute("Pages\\Plot.xaml")]
    [global::Xamarin.Forms.Xaml.XamlCompilationAttribute(global::Xamarin.Forms.Xaml.XamlCompilationOptions.Compile)]
    public partial class Plot : global::Xamarin.Forms.ContentPage {
        
        private global::SmokeSchoolTest.ViewModels.PlotViewModel ViewModel;
        
        public Plot() {
            this.InitializeComponent();
            ViewModel = new SmokeSchoolTest.ViewModels.PlotViewModel(this.Navigation);
            this.BindingContext = ViewModel;
        }
        protected override void OnAppearing()
        {
            base.OnAppearing();
        }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Forms.Build.Tasks.XamlG", "2.0.0.0")]
        private void InitializeComponent() {
            if ((global::Xamarin.Forms.Internals.ResourceLoader.IsEnabled && global::Xamarin.Forms.Internals.ResourceLoader.CanProvideContentFor(new global::Xamarin.Forms.Internals.ResourceLoader.ResourceLoadingQuery {
                        AssemblyName = typeof(Plot).GetTypeInfo().Assembly.GetName(), 
                        ResourcePath = "Pages/Plot.xaml", 
                        Instance = this}))) {
                this.__InitComponentRuntime();
                return;
            }
            if (((global::Xamarin.Forms.Xaml.Internals.XamlLoader.XamlFileProvider != null) 
                        && (global::Xamarin.Forms.Xaml.Internals.XamlLoader.XamlFileProvider(this.GetType()) != null))) {
                this.__InitComponentRuntime();
                return;
            }
            global::System.ComponentModel.TypeConverter rowDefinitionConverter;
            global::Xamarin.Forms.RowDefinition _rowDefinition;
            global::Xamarin.Forms.Xaml.Diagnostics.VisualDiagnostics.RegisterSourceInfo(_rowDefinition = new global::Xamarin.Forms.RowDefinition(), new global::System.Uri("Pages\\Plot.xaml;assembly=SmokeSchoolTest", global::System.UriKind.RelativeOrAbsolute), 10, 22);
            global::Xamarin.Forms.RowDefinition _rowDefinition1;
            global::Xamarin.Forms.Xaml.Diagnostics.VisualDiagnostics.RegisterSourceInfo(_rowDefinition1 = new global::Xamarin.Forms.RowDefinition(), new global::System.Uri("Pages\\Plot.xaml;assembly=SmokeSchoolTest", global::System.UriKind.RelativeOrAbsolute), 11, 22);
            global::Xamarin.Forms.RowDefinition _rowDefinition2;
            global::Xamarin.Forms.Xaml.Diagnostics.VisualDiagnostics.RegisterSourceInfo(_rowDefinition2 = new global::Xamarin.Forms.RowDefinition(), new global::System.Uri("Pages\\Plot.xaml;assembly=SmokeSchoolTest", global::System.UriKind.RelativeOrAbsolute), 12, 22);
            global::Xamarin.Forms.RowDefinition _rowDefinition3;
            global::Xamarin.Forms.Xaml.Diagnostics.VisualDiagnostics.RegisterSourceInfo(_rowDefinition3 = new global::Xamarin.Forms.RowDefinition(), new global::System.Uri("Pages\\Plot.xaml;assembly=SmokeSchoolTest", global::System.UriKind.RelativeOrAbsolute), 13, 22);
            global::Xamarin.Forms.Label _Label;
            global::Xamarin.Forms.Xaml.Diagnostics.VisualDiagnostics.RegisterSourceInfo(_Label = new global::Xamarin.Forms.Label(), new global::System.Uri("Pages\\Plot.xaml;assembly=SmokeSchoolTest", global::System.UriKind.RelativeOrAbsolute), 15, 18);
            global::Xamarin.Forms.Xaml.BindingExtension _BindingExt;
            global::Xamarin.Forms.Xaml.Diagnostics.VisualDiagnostics.RegisterSourceInfo(_BindingExt = new global::Xamarin.Forms.Xaml.BindingExtension(), new global::System.Uri("Pages\\Plot.xaml;assembly=SmokeSchoolTest", global::System.UriKind.RelativeOrAbsolute), 16, 41);
            global::Xamarin.Forms.DataTemplate whiteTemplate;
            global::Xamarin.Forms.Xaml.Diagnostics.VisualDiagnostics.RegisterSourceInfo(whiteTemplate = new global::Xamarin.Forms.DataTemplate(), new global::System.Uri("Pages\\Plot.xaml;assembly=SmokeSchoolTest", global::System.UriKind.RelativeOrAbsolute), 18, 26);
            global::Xamarin.Forms.ListView _ListView;
            global::Xamarin.Forms.Xaml.Diagnostics.VisualDiagnostics.RegisterSourceInfo(_ListView = new global::Xamarin.Forms.ListView(), new global::System.Uri("Pages\\Plot.xaml;assembly=SmokeSchoolTest", global::System.UriKind.RelativeOrAbsolute), 16, 18);
            global::Xamarin.Forms.Label _Label1;
            global::Xamarin.Forms.Xaml.Diagnostics.VisualDiagnostics.RegisterSourceInfo(_Label1 = new global::Xamarin.Forms.Label(), new global::System.Uri("Pages\\Plot.xaml;assembly=SmokeSchoolTest", global::System.UriKind.RelativeOrAbsolute), 98, 18);
            global::Xamarin.Forms.Xaml.BindingExtension _BindingExt1;
            global::Xamarin.Forms.Xaml.Diagnostics.VisualDiagnostics.RegisterSourceInfo(_BindingExt1 = new global::Xamarin.Forms.Xaml.BindingExtension(), new global::System.Uri("Pages\\Plot.xaml;assembly=SmokeSchoolTest", global::System.UriKind.RelativeOrAbsolute), 99, 41);
            global::Xamarin.Forms.DataTemplate blackTemplate;
            global::Xamarin.Forms.Xaml.Diagnostics.VisualDiagnostics.RegisterSourceInfo(blackTemplate = new global::Xamarin.Forms.DataTemplate(), new global::System.Uri("Pages\\Plot.xaml;assembly=SmokeSchoolTest", global::System.UriKind.RelativeOrAbsolute), 101, 26);
            global::Xamarin.Forms.ListView _ListView1;
            global::Xamarin.Forms.Xaml.Diagnostics.VisualDiagnostics.RegisterSourceInfo(_ListView1 = new global::Xamarin.Forms.ListView(), new global::System.Uri("Pages\\Plot.xaml;assembly=SmokeSchoolTest", global::System.UriKind.RelativeOrAbsolute), 99, 18);
            global::Xamarin.Forms.Grid _Grid;
            global::Xamarin.Forms.Xaml.Diagnostics.VisualDiagnostics.RegisterSourceInfo(_Grid = new global::Xamarin.Forms.Grid(), new global::System.Uri("Pages\\Plot.xaml;assembly=SmokeSchoolTest", global::System.UriKind.RelativeOrAbsolute), 8, 14);
            global::Xamarin.Forms.ScrollView _ScrollView;
            global::Xamarin.Forms.Xaml.Diagnostics.VisualDiagnostics.RegisterSourceInfo(_ScrollView = new global::Xamarin.Forms.ScrollView(), new global::System.Uri("Pages\\Plot.xaml;assembly=SmokeSchoolTest", global::System.UriKind.RelativeOrAbsolute), 7, 10);
            global::SmokeSchoolTest.Pages.Plot _Plot;
            global::Xamarin.Forms.Xaml.Diagnostics.VisualDiagnostics.RegisterSourceInfo(_Plot = this, new global::System.Uri("Pages\\Plot.xaml;assembly=SmokeSchoolTest", global::System.UriKind.RelativeOrAbsolute), 2, 2);
            global::Xamarin.Forms.Internals.INameScope testLabelNamescope = global::Xamarin.Forms.Internals.NameScope.GetNameScope(this) ?? new global::Xamarin.Forms.Internals.NameScope();
            global::Xamarin.Forms.Internals.NameScope.SetNameScope(this, testLabelNamescope);
            this.SetValue(global::Xamarin.Forms.ContentPage.TitleProperty, "Plot");
            _Grid.SetValue(global::Xamarin.Forms.View.MarginProperty, new global::Xamarin.Forms.Thickness(16));
            rowDefinitionConverter = new global::Xamarin.Forms.GridLengthTypeConverter();
            _rowDefinition.SetValue(global::Xamarin.Forms.RowDefinition.HeightProperty, rowDefinitionConverter.ConvertFromInvariantString("Auto"));
            _Grid.RowDefinitions.Add(_rowDefinition);
            rowDefinitionConverter = new global::Xamarin.Forms.GridLengthTypeConverter();
            _rowDefinition1.SetValue(global::Xamarin.Forms.RowDefinition.HeightProperty, rowDefinitionConverter.ConvertFromInvariantString("*"));
            _Grid.RowDefinitions.Add(_rowDefinition1);
            rowDefinitionConverter = new global::Xamarin.Forms.GridLengthTypeConverter();
            _rowDefinition2.SetValue(global::Xamarin.Forms.RowDefinition.HeightProperty, rowDefinitionConverter.ConvertFromInvariantString("Auto"));
            _Grid.RowDefinitions.Add(_rowDefinition2);
            rowDefinitionConverter = new global::Xamarin.Forms.GridLengthTypeConverter();
            _rowDefinition3.SetValue(global::Xamarin.Forms.RowDefinition.HeightProperty, rowDefinitionConverter.ConvertFromInvariantString("*"));
            _Grid.RowDefinitions.Add(_rowDefinition3);
            _Label.SetValue(global::Xamarin.Forms.Label.TextColorProperty, global::Xamarin.Forms.Color.Black);
            _Label.SetValue(global::Xamarin.Forms.Grid.RowProperty, 0);
            _Label.SetValue(global::Xamarin.Forms.Label.TextProperty, "White Smoke");
            _Grid.Children.Add(_Label);
            _ListView.SetValue(global::Xamarin.Forms.Grid.RowProperty, 1);
            _BindingExt.Path = "WRList";
            var whiteListBinding = ((global::Xamarin.Forms.Xaml.IMarkupExtension<global::Xamarin.Forms.BindingBase>)_BindingExt).ProvideValue(null);
            _ListView.SetBinding(global::Xamarin.Forms.ListView.ItemsSourceProperty, whiteListBinding);
            _ListView.SetValue(global::Xamarin.Forms.ListView.SeparatorVisibilityProperty, global::Xamarin.Forms.SeparatorVisibility.None);
            _ListView.SetValue(global::Xamarin.Forms.ListView.SelectionModeProperty, global::Xamarin.Forms.ListViewSelectionMode.None);
            _ListView.SetValue(global::Xamarin.Forms.ListView.HasUnevenRowsProperty, false);
            _ListView.SetValue(global::Xamarin.Forms.ListView.RowHeightProperty, 20);
            {
                ((global::Xamarin.Forms.Internals.IDataTemplate)whiteTemplate).LoadTemplate = () => {
                
                global::Xamarin.Forms.Label _Label2;
                
                global::Xamarin.Forms.Xaml.Diagnostics.VisualDiagnostics.RegisterSourceInfo(_Label2 = new global::Xamarin.Forms.Label(), new global::System.Uri("Pages\\Plot.xaml;assembly=SmokeSchoolTest", global::System.UriKind.RelativeOrAbsolute), 20, 22);
                
                
                _Label2.SetBinding(global::Xamarin.Forms.Label.TextProperty, new global::Xamarin.Forms.Binding("White"));
                {
                    var __hackCS0104_1 = global::Xamarin.Forms.TextAlignment.Center;
                    _Label2.SetValue(global::Xamarin.Forms.Label.HorizontalTextAlignmentProperty, __hackCS0104_1);
                }
                
                var cell = new global::Xamarin.Forms.ViewCell();
                cell.View = _Label2;
                return cell;
                };
            }
            _ListView.SetValue(global::Xamarin.Forms.ItemsView<global::Xamarin.Forms.Cell>.ItemTemplateProperty, whiteTemplate);
            _Grid.Children.Add(_ListView);
            _Label1.SetValue(global::Xamarin.Forms.Grid.RowProperty, 2);
            _Label1.SetValue(global::Xamarin.Forms.Label.TextColorProperty, global::Xamarin.Forms.Color.Black);
            _Label1.SetValue(global::Xamarin.Forms.Label.TextProperty, "Black Smoke");
            _Grid.Children.Add(_Label1);
            _ListView1.SetValue(global::Xamarin.Forms.Grid.RowProperty, 3);
            _BindingExt1.Path = "BRList";
            var blackListBinding = ((global::Xamarin.Forms.Xaml.IMarkupExtension<global::Xamarin.Forms.BindingBase>)_BindingExt1).ProvideValue(null);
            _ListView1.SetBinding(global::Xamarin.Forms.ListView.ItemsSourceProperty, blackListBinding);
            _ListView1.SetValue(global::Xamarin.Forms.ListView.SeparatorVisibilityProperty, global::Xamarin.Forms.SeparatorVisibility.None);
            _ListView1.SetValue(global::Xamarin.Forms.ListView.SelectionModeProperty, global::Xamarin.Forms.ListViewSelectionMode.None);
            _ListView1.SetValue(global::Xamarin.Forms.ListView.HasUnevenRowsProperty, false);
            _ListView1.SetValue(global::Xamarin.Forms.ListView.RowHeightProperty, 20);
            {
                ((global::Xamarin.Forms.Internals.IDataTemplate)blackTemplate).LoadTemplate = () => {
                
                global::Xamarin.Forms.Label _Label3;
                
                global::Xamarin.Forms.Xaml.Diagnostics.VisualDiagnostics.RegisterSourceInfo(_Label3 = new global::Xamarin.Forms.Label(), new global::System.Uri("Pages\\Plot.xaml;assembly=SmokeSchoolTest", global::System.UriKind.RelativeOrAbsolute), 102, 22);
                
                
                _Label3.SetBinding(global::Xamarin.Forms.Label.TextProperty, new global::Xamarin.Forms.Binding("White"));
                {
                    var __hackCS0104 = global::Xamarin.Forms.TextAlignment.Center;
                    _Label3.SetValue(global::Xamarin.Forms.Label.HorizontalTextAlignmentProperty, __hackCS0104);
                }
                
                var cell = new global::Xamarin.Forms.ViewCell();
                cell.View = _Label3;
                return cell;
                };
            }
            _ListView1.SetValue(global::Xamarin.Forms.ItemsView<global::Xamarin.Forms.Cell>.ItemTemplateProperty, blackTemplate);
            _Grid.Children.Add(_ListView1);
            _ScrollView.Content = _Grid;
            this.SetValue(global::Xamarin.Forms.ContentPage.ContentProperty, _ScrollView);
        }
        
        private void __InitComponentRuntime() {
            global::Xamarin.Forms.Xaml.Extensions.LoadFromXaml(this, typeof(global::SmokeSchoolTest.Pages.Plot));
        }
    }
}
