/*
 * Builds this page's whole control tree in code instead of markup. It does this as two expandable
 * sections, each a grid of localized labels beside toggles, byte-valued text boxes and combo
 * boxes, all bound to properties of the DataContext. Local helper functions share a converter and
 * a NameScope captured from the enclosing method. Each row is built by pairing AddLabel in column
 * 0 with an editor in later columns. Some toggles are registered by name as they are made, and the
 * scope is attached and completed only after every control exists.
 */
using System;
using System.Linq;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using Avalonia.Controls.Templates;
using Avalonia.Data;
using Avalonia.Layout;
using Avalonia.Media;
using BradeRia.Helpers.Localizer;
// ReSharper disable UnusedType.Global

namespace BradeRia.Views.Pages;

public partial class PageDriverLicenseCodeView : UserControl
{
    /// <summary>
    /// The serviceProvider is only passed to the localize extension, so translated texts can be
    /// resolved while the tree is built.
    /// </summary>
    private void BuildLayout(IServiceProvider serviceProvider)
    {
        var nameScope = new NameScope();
        // One converter instance is shared by every byte text box below and is also stored in
        // Resources under the key string.
        var byteConverter = CreateStringToNullableByteConverter();
        Resources.Add("StringToNullableByteConverter", byteConverter);

        // A localized value may come back as a live binding or as a plain value. Binding lets the
        // label follow later value changes, while the fallback sets the text once, leaving it null
        // if the value is null.
        void SetLocalizedText(TextBlock textBlock, string key)
        {
            object? value = new LocalizeExtension(key).ProvideValue(serviceProvider);
            if (value is IBinding binding)
                textBlock.Bind(TextBlock.TextProperty, binding);
            else
                textBlock.Text = value?.ToString();
        }

        // The row and column are attached Grid properties, so they position the control only when
        // the panel is a Grid; inside a StackPanel they are stored but have no effect on layout.
        // The control is returned so callers can chain a Margin onto it.
        T Place<T>(Panel panel, T control, int row, int column) where T : Control
        {
            Grid.SetRow(control, row);
            Grid.SetColumn(control, column);
            panel.Children.Add(control);
            return control;
        }

        // Labels always go in column 0, right-aligned against the editor beside them. If no margin
        // is given, they use 3,15,3,15.
        TextBlock AddLabel(Panel panel, string key, int row, Thickness? margin = null)
        {
            var label = new TextBlock
            {
                Margin = margin ?? new Thickness(3, 15, 3, 15),
                HorizontalAlignment = HorizontalAlignment.Right
            };
            SetLocalizedText(label, key);
            return Place(panel, label, row, 0);
        }

        // The binding walks up to the nearest ancestor UserControl and reads from its DataContext.
        // For example, "TS_CheckedGTSCCommand" becomes "DataContext.TS_CheckedGTSCCommand".
        Binding ViewModelBinding(string path) => new Binding("DataContext." + path)
        {
            RelativeSource = new RelativeSource(RelativeSourceMode.FindAncestor) { AncestorType = typeof(UserControl) }
        };

        // Text, default flag and checked state are read from a sub-object named by option on the
        // inherited DataContext, while the command and its parameter come through the page's view
        // model. For "GTSC" this gives "GTSC.Checked" two-way, the command "TS_CheckedGTSCCommand"
        // and the GTSC object as the parameter.
        ToggleSwitch AddOption(Grid grid, string option, int row, string? name = null)
        {
            var toggle = new ToggleSwitch { Margin = new Thickness(3, 7, 3, 7), IsThreeState = false };
            // Only toggles given a name are registered, so those created without one, from row 8
            // onward, cannot be looked up through the name scope.
            if (name != null)
            {
                toggle.Name = name;
                nameScope.Register(name, toggle);
            }
            toggle.Bind(ToggleSwitch.OnContentProperty, new Binding(option + ".OnText"));
            toggle.Bind(ToggleSwitch.OffContentProperty, new Binding(option + ".OffText"));
            toggle.Bind(Button.IsDefaultProperty, new Binding(option + ".Default"));
            // Two-way, so flipping the switch writes back to the Checked property as well as
            // reading it.
            toggle.Bind(ToggleButton.IsCheckedProperty, new Binding(option + ".Checked") { Mode = BindingMode.TwoWay });
            toggle.Bind(Button.CommandProperty, ViewModelBinding("TS_Checked" + option + "Command"));
            toggle.Bind(Button.CommandParameterProperty, ViewModelBinding(option));
            return Place(grid, toggle, row, 1);
        }

        // A maxLength of 0, the default, leaves the length unlimited in Avalonia. The converter
        // turns the typed text into a nullable byte value for the bound path.
        TextBox CreateByteBox(string path, double width, int maxLength = 0)
        {
            var textBox = new TextBox { Width = width, Height = 23, MaxLength = maxLength };
            textBox.Bind(TextBox.TextProperty, new Binding(path) { Converter = byteConverter });
            return textBox;
        }

        ComboBox CreateComboBox(string itemsPath, string selectedPath, Func<Control> createItem)
        {
            var comboBox = new ComboBox
            {
                Width = 200,
                Margin = new Thickness(3, 7, 3, 7),
                ItemTemplate = new FuncDataTemplate<object>((_, _) => createItem())
            };
            comboBox.Bind(ItemsControl.ItemsSourceProperty, new Binding(itemsPath));
            comboBox.Bind(SelectingItemsControl.SelectedItemProperty, new Binding(selectedPath));
            return comboBox;
        }

        var optionsGrid = new Grid
        {
            ColumnDefinitions = new ColumnDefinitions("Auto,Auto,Auto"),
            RowDefinitions = new RowDefinitions(string.Join(",", Enumerable.Repeat("Auto", 24)))
        };

        AddLabel(optionsGrid, "ID_FRDTEXT_ITFCB", 0);
        // Place returns the box, which allows the margin to be set on the same line.
        Place(optionsGrid, CreateByteBox("ITFCB", 200, 2), 0, 1).Margin = new Thickness(3, 7, 3, 7);

        AddLabel(optionsGrid, "ID_FRDTEXT_DMTOENTER", 1);
        AddOption(optionsGrid, "DMTOENTER", 1, "ts_DMTOENTER");

        AddLabel(optionsGrid, "ID_FRDTEXT_GTSC", 2);
        AddOption(optionsGrid, "GTSC", 2, "ts_GTSC");

        AddLabel(optionsGrid, "ID_FRDTEXT_ST29F", 3);
        AddOption(optionsGrid, "ST29F", 3, "ts_ST29F");

        AddLabel(optionsGrid, "ID_FRDTEXT_TOTAB", 4);
        AddOption(optionsGrid, "TOTAB", 4, "ts_TOTAB");

        AddLabel(optionsGrid, "ID_FRDTEXT_HIDLCCF", 5);
        // Combo boxes take their items from a list and two-way-follow the selected item through
        // the Select… path, with a separate byte box in column 2 holding the related value.
        Place(optionsGrid, CreateComboBox("HIDLCCFS", "SelectHIDLCCF", CreateHidlccfItem), 5, 1);
        Place(optionsGrid, CreateByteBox("HIDLCCFSValue", 200, 4), 5, 2).Margin = new Thickness(15, 0, 0, 0);

        AddLabel(optionsGrid, "ID_FRDTEXT_HIDPLCCF", 6);
        Place(optionsGrid, CreateComboBox("HIDPLCCFS", "SelectHIDPLCCF", CreateHidplccfItem), 6, 1);
        Place(optionsGrid, CreateByteBox("HIDPLCCFSValue", 200, 4), 6, 2).Margin = new Thickness(15, 0, 0, 0);

        AddLabel(optionsGrid, "ID_FRDTEXT_GBDFASR", 7);
        Place(optionsGrid, CreateByteBox("GBDFASR", 200), 7, 1);
        Place(optionsGrid, CreateByteBox("GBDFASRValue2", 200), 7, 2).Margin = new Thickness(15, 0, 0, 0);

        AddLabel(optionsGrid, "ID_FRDTEXT_BBRF", 8);
        AddOption(optionsGrid, "BBRF", 8);

        AddLabel(optionsGrid, "ID_FRDTEXT_RODB", 9);
        AddOption(optionsGrid, "RODB", 9);

        AddLabel(optionsGrid, "ID_FRDTEXT_EAN13CTLB", 10);
        AddOption(optionsGrid, "EAN13CTLB", 10);

        AddLabel(optionsGrid, "ID_FRDTEXT_EAN8CTLB", 11);
        AddOption(optionsGrid, "EAN8CTLB", 11);

        AddLabel(optionsGrid, "ID_FRDTEXT_CCAOIVCF", 12);
        AddOption(optionsGrid, "CCAOIVCF", 12);

        AddLabel(optionsGrid, "ID_FRDTEXT_BDACS", 13);
        // Row 13 holds two horizontal panels, in columns 1 and 2, each with a label and two byte
        // boxes; the row index passed for these labels is ignored inside a StackPanel.
        var firstReplacement = Place(optionsGrid, new StackPanel { Orientation = Orientation.Horizontal }, 13, 1);
        AddLabel(firstReplacement, "ID_FRDTEXT_REPLACEFIRST", 14, new Thickness(8, 15, 8, 15));
        firstReplacement.Children.Add(CreateByteBox("BDACS1", 50, 4));
        var firstReplaceBox = CreateByteBox("BDACS1Replace", 50, 4);
        firstReplaceBox.Margin = new Thickness(10);
        firstReplacement.Children.Add(firstReplaceBox);

        var secondReplacement = Place(optionsGrid, new StackPanel { Orientation = Orientation.Horizontal }, 13, 2);
        AddLabel(secondReplacement, "ID_FRDTEXT_REPLACESECOND", 14);
        secondReplacement.Children.Add(CreateByteBox("BDACS2", 50, 4));
        var secondReplaceBox = CreateByteBox("BDACS2Replace", 50, 4);
        secondReplaceBox.Margin = new Thickness(10);
        secondReplacement.Children.Add(secondReplaceBox);

        AddLabel(optionsGrid, "ID_FRDTEXT_RZDATBOTB", 14);
        AddOption(optionsGrid, "RZDATBOTB", 14);

        AddLabel(optionsGrid, "ID_FRDTEXT_RARSC", 15);
        Place(optionsGrid, CreateComboBox("RARSCS", "SelectRARSC", CreateRarscItem), 15, 1);

        AddLabel(optionsGrid, "ID_FRDTEXT_NOCBSB", 16);
        Place(optionsGrid, CreateByteBox("NOCBSB", 200, 2), 16, 1);

        AddLabel(optionsGrid, "ID_FRDTEXT_SNOCAB", 17);
        Place(optionsGrid, CreateByteBox("SNOCAB", 200, 2), 17, 1);

        AddLabel(optionsGrid, "ID_FRDTEXT_ICD", 18);
        Place(optionsGrid, CreateByteBox("ICD", 200, 4), 18, 1);
        var icdPosition = Place(optionsGrid, new StackPanel { Orientation = Orientation.Horizontal }, 18, 3);
        AddLabel(icdPosition, "ID_FRDTEXT_ICDPOSITION", 18);
        var icdPositionBox = new TextBox { Width = 200, Height = 23 };
        icdPositionBox.Bind(TextBox.TextProperty, new Binding("ICDPosition"));
        icdPosition.Children.Add(icdPositionBox);

        AddLabel(optionsGrid, "ID_FRDTEXT_IUDID", 20);
        AddOption(optionsGrid, "IUDID", 20);

        AddLabel(optionsGrid, "ID_FRDTEXT_UDIFO", 21);
        AddOption(optionsGrid, "UDIFO", 21);

        AddLabel(optionsGrid, "ID_FRDTEXT_UDICO", 22);
        AddOption(optionsGrid, "UDICO", 22);

        AddLabel(optionsGrid, "ID_FRDTEXT_UDIFDO", 23);
        AddOption(optionsGrid, "UDIFDO", 23);

        // The first section starts expanded, while the second one below keeps the default
        // collapsed state.
        var codeExpander = new Expander
        {
            IsExpanded = true,
            HeaderTemplate = new FuncDataTemplate<object>((_, _) => CreateFirstExpanderHeader()),
            Content = optionsGrid
        };
        codeExpander.Classes.Add("Blue");

        // The second section uses the same three-column layout, with five Auto rows of which rows
        // 0 to 2 are filled.
        var extraGrid = new Grid
        {
            ColumnDefinitions = new ColumnDefinitions("Auto,Auto,Auto"),
            RowDefinitions = new RowDefinitions("Auto,Auto,Auto,Auto,Auto")
        };

        AddLabel(extraGrid, "ID_FRDTEXT_CPRENA", 0);
        Place(extraGrid, CreateByteBox("CPRENA1", 50, 4), 0, 1);
        Place(extraGrid, CreateByteBox("CPRENA2", 50, 4), 0, 2);

        AddLabel(extraGrid, "ID_FRDTEXT_CSUENA", 1);
        Place(extraGrid, CreateByteBox("CSUENA1", 50, 4), 1, 1);
        Place(extraGrid, CreateByteBox("CSUENA2", 50, 4), 1, 2);

        AddLabel(extraGrid, "ID_FRDTEXT_TSUENA", 2);
        Place(extraGrid, CreateComboBox("TSUENAS", "SelectTSUENA", CreateTsuenaItem), 2, 1);

        var extraExpander = new Expander
        {
            HeaderTemplate = new FuncDataTemplate<object>((_, _) => CreateSecondExpanderHeader()),
            Content = extraGrid
        };
        extraExpander.Classes.Add("Blue");

        var sectionsPanel = new StackPanel { Spacing = 5 };
        sectionsPanel.Children.Add(codeExpander);
        sectionsPanel.Children.Add(extraExpander);

        var rootPanel = new StackPanel();
        rootPanel.Children.Add(sectionsPanel);

        var border = new Border
        {
            Background = Brushes.White,
            BorderThickness = new Thickness(0),
            CornerRadius = new CornerRadius(10),
            Padding = new Thickness(3),
            Margin = new Thickness(10),
            Child = rootPanel
        };
        // The brush is looked up from application resources. If there is no application or no such
        // resource, or the resource is not an IBrush, the border brush is left unset or null.
        if (Application.Current != null && Application.Current.TryFindResource("Border_BCD5FB", out var borderBrush))
            border.BorderBrush = borderBrush as IBrush;

        Content = border;

        // The scope is attached to this control so the registered ts_… names can be found from it.
        // Complete marks it finished, so every Register call above has to run before this point.
        NameScope.SetNameScope(this, nameScope);
        nameScope.Complete();
    }
}
