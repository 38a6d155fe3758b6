/*
 * Tests the dynamic UI elements: models hold an element definition with getter and setter
 * delegates, and controllers bound to UI components show the model and send user edits back. A
 * controller's behaviour lives in nested pieces filled by the MakeController helpers, which
 * overwrite the controller from JSON in Unity's SerializeReference layout; each test then assigns
 * Model and checks both directions.
 */
using BelriTro.Core.Creation;
using LANTARO.Data;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static TestSupport;

public class DynamicElementsTests
{
	/// <summary>A controller of the type given, with one piece of the nested class given whose fields are the JSON given.</summary>
	private static T MakeController<T>(GameObject go, string piece, string data) where T : Component
	{
		T controller = go.AddComponent<T>();
		// One reference with rid 1: its type names the nested class as "Outer/Piece" in T's
		// namespace and the Game assembly, and data is spliced in raw, so it must already be a
		// JSON object.
		JsonUtility.FromJsonOverwrite("{\"implementations\": [{\"rid\": 1}], \"references\": {\"version\": 2, \"RefIds\": [{\"rid\": 1, "
			+ "\"type\": {\"class\": \"" + typeof(T).Name + "/" + piece + "\", \"ns\": \"" + typeof(T).Namespace + "\", \"asm\": \"Game\"}, "
			+ "\"data\": " + data + "}]}}", controller);
		return controller;
	}

	/// <summary>A controller of the type given, with one piece per pair of nested class and JSON fields.</summary>
	private static T MakeController<T>(GameObject go, params (string Piece, string Data)[] pieces) where T : Component
	{
		T controller = go.AddComponent<T>();
		string ids = "", refs = "";
		for (int i = 0; i < pieces.Length; i++)
		{
			// Pieces get rids 1, 2, 3 and onward in the order passed, and implementations lists
			// them in that same order.
			ids += (i > 0 ? ", " : "") + "{\"rid\": " + (i + 1) + "}";
			refs += (i > 0 ? ", " : "") + "{\"rid\": " + (i + 1) + ", \"type\": {\"class\": \"" + typeof(T).Name + "/" + pieces[i].Piece
				+ "\", \"ns\": \"" + typeof(T).Namespace + "\", \"asm\": \"Game\"}, \"data\": " + pieces[i].Data + "}";
		}
		JsonUtility.FromJsonOverwrite("{\"implementations\": [" + ids + "], \"references\": {\"version\": 2, \"RefIds\": [" + refs + "]}}", controller);
		return controller;
	}

	[Fact]
	public void SliderModelMapsItsStepAndTooltipToTheValueAndItsControllerShowsIt()
	{
		EngineHost.Boot(typeof(Program).Assembly);
		float value = 0f;
		var go = new GameObject("Slider");
		Slider slider = go.AddComponent<Slider>();
		var model = go.AddComponent<DynamicRadioButtonSliderModel>();
		model.Element = new SliderOptions { MinValue = 10f, MaxValue = 20f, ValueGetter = () => value, OnValueChanged = v => value = v };

		// Halfway between 10 and 20 gives 15.
		model.ChangeSliderValue(0.5f);
		Assert.Equal(15f, model.CurrentValue);
		Assert.Equal(0.5f, model.StepSize);
		model.ChangeInputField("12");
		// Typed text sets the value through OnValueChanged and also becomes the tooltip.
		Assert.Equal(12f, value);
		Assert.Equal("12", model.Tooltip);

		var controller = MakeController<LANTARO.DynamicRadioButtonSliderModelController>(go, "ConfigureRadioButtonSliderImpl", "{\"slider\": " + Ref(slider) + "}");
		controller.Model = model;
		// The slider holds the normalised position: (12 − 10) / (20 − 10) = 0.2.
		Assert.Equal(0.2f, slider.value, 4);
		model.ChangeInputField("15");
		Assert.Equal(0.5f, slider.value, 4);
		slider.value = 0.8f;
		// Moving the slider to 0.8 sends 10 + 0.8 × 10 = 18 back to the value.
		Assert.Equal(18f, value, 4);
	}

	[Fact]
	public void LayoutElementAndPanelTakeTheirModelsSettings()
	{
		EngineHost.Boot(typeof(Program).Assembly);
		var go = new GameObject("Panel");
		LayoutElement element = go.AddComponent<LayoutElement>();
		HorizontalLayoutGroup group = go.AddComponent<HorizontalLayoutGroup>();
		var volume = go.AddComponent<DynamicVolumeDisplayModel>();
		var panel = go.AddComponent<DynamicUIModel>();
		var elementController = MakeController<DynamicLayoutElementModelController>(go, "ConfigureLayoutElementImpl", "{\"layoutElement\": " + Ref(element) + "}");
		var panelController = MakeController<DynamicPanelModelController>(go, "ConfigureLayoutGroupImpl", "{\"layoutGroup\": " + Ref(group) + "}");
		volume.Element = new VolumeDisplayData { Context = new OptionalSettings { Speed = 120f, Tag = 3 } };
		panel.Element = new PanelDefinition { Padding = new RectOffset(1, 2, 3, 4), Spacing = 8f, Alignment = TextAnchor.MiddleCenter };

		elementController.Model = volume;
		panelController.Model = panel;
		// Speed becomes the preferred width and Tag the layout priority, while the unset minimum
		// width stays at -1.
		Assert.Equal(120f, element.preferredWidth);
		Assert.Equal(3, element.layoutPriority);
		Assert.Equal(-1f, element.minWidth);
		Assert.Equal(8f, group.spacing);
		// RectOffset takes left, right, top and bottom, so bottom is 4.
		Assert.Equal(4, group.padding.bottom);
		Assert.Equal(TextAnchor.MiddleCenter, group.childAlignment);

		// A new element on the model is applied without assigning Model again.
		volume.Element = new VolumeDisplayData { Context = new OptionalSettings { Speed = 60f } };
		Assert.Equal(60f, element.preferredWidth);
	}

	[Fact]
	public void TextInputFieldShowsItsModelAndSendsWhatIsTyped()
	{
		EngineHost.Boot(typeof(Program).Assembly);
		var go = new GameObject("Input");
		TMP_InputField field = go.AddComponent<TMP_InputField>();
		TMP_Text placeholder = new GameObject("Placeholder").AddComponent<TextMeshProUGUI>();
		field.placeholder = placeholder;
		string text = "hello";
		var model = go.AddComponent<DynamicTextInputFieldModel>();
		model.Element = new TextInputSettings { Placeholder = "Name", CharacterLimit = 10, ValueGetter = () => text, OnValueChanged = t => text = t };
		var controller = MakeController<DynamicTextInputFieldModelController>(go, "ConfigureImpl", "{\"inputField\": " + Ref(field) + "}");

		controller.Model = model;
		// Binding copies the getter's text, the placeholder text and the character limit into the
		// field.
		Assert.Equal("hello", field.text);
		Assert.Equal("Name", placeholder.text);
		Assert.Equal(10, field.characterLimit);
		// Setting the field's text reaches the model's OnValueChanged.
		field.text = "typed";
		Assert.Equal("typed", text);

		// Typing reaches a tag field's model and a multi-select field's model too.
		TMP_InputField tagField = new GameObject("Tags").AddComponent<TMP_InputField>();
		var tags = tagField.gameObject.AddComponent<DynamicTagInputFieldModel>();
		tags.Element = new TextInputSettings { ValueGetter = () => text, OnValueChanged = t => text = t };
		MakeController<DynamicTagInputFieldModelController>(tagField.gameObject, "ConfigureImpl", "{\"inputField\": " + Ref(tagField) + "}").Model = tags;
		tagField.text = "red,blue";
		Assert.Equal("red,blue", text);
		TMP_InputField multiField = new GameObject("Multi").AddComponent<TMP_InputField>();
		var multi = multiField.gameObject.AddComponent<DynamicInputFieldModel_MultiSelectConfig>();
		multi.Element = new TextInputSettings { ValueGetter = () => text, OnValueChanged = t => text = t };
		MakeController<DynamicInputFieldModelController_MultiSelectConfig>(multiField.gameObject, "ConfigureImpl", "{\"inputField\": " + Ref(multiField) + "}").Model = multi;
		// Binding shows the getter's current text, already "red,blue" from the tag field.
		Assert.Equal("red,blue", multiField.text);
		multiField.text = "7";
		Assert.Equal("7", text);
	}

	[Fact]
	public void ColorPickerSelectsAPickedColorAndTellsTheRequest()
	{
		EngineHost.Boot(typeof(Program).Assembly);
		var model = new GameObject("Picker").AddComponent<DynamicCustomColorPickerModel>();
		ShapeColorInfo picked = null;
		model.Element = new ColorPickerRequest { SelectedColor = new ShapeColorInfo { baseColor = new Color(1f, 0f, 0f, 1f) }, ColorPicked = c => picked = c };

		model.PickColor(0.5f, 1f);
		// The callback receives the model's SelectedColor object itself.
		Assert.Same(model.SelectedColor, picked);
		// (1, 0.5, 0.5) is red at half saturation and full value.
		Assert.Equal(1f, picked.baseColor.r, 4);
		Assert.Equal(0.5f, picked.baseColor.g, 4);
		Assert.Equal(0.5f, picked.baseColor.b, 4);
		Assert.Null(model.WarningMessage);
	}

	[Fact]
	public void RadioButtonInAGroupIsSelectedByAClickAndTheOthersAreNot()
	{
		EngineHost.Boot(typeof(Program).Assembly);
		int selected = 0;
		var set = new GameObject("Set");
		var toggles = new Toggle[3];
		for (int i = 0; i < 3; i++)
		{
			int index = i;
			// Each radio has its own group model, and all of them sit under the same parent
			// object.
			var group = new GameObject("Choice" + i).AddComponent<DynamicRadioButtonGroupModel>();
			group.transform.SetParent(set.transform);
			// Each choice reports selected when its index matches and sets the index only when
			// turned on, so turning off changes nothing.
			group.Element = new SimplePanelModel { Label = "Option " + i, ValueGetter = () => selected == index, OnValueChanged = on => { if (on) selected = index; } };
			var radio = new GameObject("Radio" + i);
			toggles[i] = radio.AddComponent<Toggle>();
			var label = new GameObject("Label").AddComponent<TextMeshProUGUI>();
			var model = radio.AddComponent<DynamicRadioButtonModel>();
			model.Group = group;
			// Three pieces, in the order given: configure the toggle, subscribe to the group, and
			// set the label.
			MakeController<DynamicRadioButtonModelController>(radio, ("ConfigureImpl", "{\"toggle\": " + Ref(toggles[i]) + "}"),
				("SubscribeToGroupImpl", "{}"), ("LabelTextImpl", "{\"label\": " + Ref(label) + "}")).Model = model;
			Assert.Equal("Option " + i, label.text);
		}
		// The first radio starts on because selected starts at 0.
		Assert.True(toggles[0].isOn);

		toggles[2].OnPointerClick(null);
		Assert.Equal(2, selected);
		// The others are turned off after the click, following their getters.
		Assert.Equal(new[] { false, false, true }, System.Array.ConvertAll(toggles, t => t.isOn));

		// A click on the selected radio does not turn it off.
		toggles[2].OnPointerClick(null);
		Assert.Equal(2, selected);
		Assert.True(toggles[2].isOn);
	}

	[Fact]
	public void DropdownBuildsARowPerItemAndSelectingOneSetsItsValue()
	{
		EngineHost.Boot(typeof(Program).Assembly);
		var row = new GameObject("Row");
		row.AddComponent<RectTransform>().sizeDelta = new Vector2(200f, 30f);
		row.AddComponent<Toggle>();
		var rowLabel = new GameObject("Label");
		rowLabel.AddComponent<TextMeshProUGUI>();
		rowLabel.transform.SetParent(row.transform);
		var go = new GameObject("Dropdown");
		RectTransform content = new GameObject("Content").AddComponent<RectTransform>();
		RectTransform viewport = new GameObject("Viewport").AddComponent<RectTransform>();
		var model = go.AddComponent<DynamicDropdownModel>();
		// The row prefab, content and viewport are set through the model's serialized fields.
		JsonUtility.FromJsonOverwrite("{\"togglePrefab\": " + Ref(row) + ", \"content\": " + Ref(content) + ", \"viewport\": " + Ref(viewport) + "}", model);
		object value = "a";
		model.Element = new SelectableModel { Items = new object[] { "a", "b", "c" }, ValueProvider = () => value, ValueChanged = v => value = v };

		// Click builds one row per item under content, each labelled with its item's text.
		model.Click();
		Assert.Equal(3, content.childCount);
		var rows = new GameObject[3];
		for (int i = 0; i < 3; i++)
		{
			rows[i] = content.GetChild(i).gameObject;
			Assert.Equal(new[] { "a", "b", "c" }[i], rows[i].transform.Find("Label").GetComponent<TextMeshProUGUI>().text);
		}
		EngineHost.Tick();
		Assert.Equal(new Vector2(-30f, 0f), ((RectTransform)rows[0].transform).offsetMax);

		// Selecting a row sets the value through ValueChanged and updates the model's current
		// value.
		rows[1].GetComponent<Toggle>().OnSelect(null);
		Assert.Equal("b", value);
		Assert.Equal("b", model.Object.CurrentValue);
	}
}
