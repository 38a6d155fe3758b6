using BelriTro.Core.Creation;
using LANTARO.Data;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class DynamicElementsTests
{
	/// <summary>A controller of the type given, with one piece of the nested class given whose fields are the JSON given.</summary>
	private static T MakeController<T>(GameObject go, string piece, string data) where T : Component
	{
		T controller = go.AddComponent<T>();
		JsonUtility.FromJsonOverwrite("{\"implementations\": [{\"rid\": 1}], \"references\": {\"version\": 2, \"RefIds\": [{\"rid\": 1, "
			+ "\"type\": {\"class\": \"" + typeof(T).Name + "/" + piece + "\", \"ns\": \"" + typeof(T).Namespace + "\", \"asm\": \"Game\"}, "
			+ "\"data\": " + data + "}]}}", controller);
		return controller;
	}

	private static string Ref(Object target) => "{\"instanceID\": " + target.GetInstanceID() + "}";

	[Fact]
	public void SliderModelMapsItsStepAndTooltipToTheValue()
	{
		EngineHost.Boot(typeof(Program).Assembly);
		float value = 0f;
		var model = new GameObject("Slider").AddComponent<DynamicSliderModel<SliderOptions>>();
		model.Element = new SliderOptions { MinValue = 10f, MaxValue = 20f, ValueGetter = () => value, OnValueChanged = v => value = v };

		model.ChangeSliderValue(0.5f);
		Assert.Equal(15f, model.CurrentValue);
		Assert.Equal(0.5f, model.StepSize);
		model.ChangeInputField("12");
		Assert.Equal(12f, value);
		Assert.Equal("12", model.Tooltip);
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
		Assert.Equal(120f, element.preferredWidth);
		Assert.Equal(3, element.layoutPriority);
		Assert.Equal(-1f, element.minWidth);
		Assert.Equal(8f, group.spacing);
		Assert.Equal(4, group.padding.bottom);
		Assert.Equal(TextAnchor.MiddleCenter, group.childAlignment);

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
		Assert.Equal("hello", field.text);
		Assert.Equal("Name", placeholder.text);
		Assert.Equal(10, field.characterLimit);
		field.text = "typed";
		Assert.Equal("typed", text);
	}

	[Fact]
	public void ColorPickerSelectsAPickedColorAndTellsTheRequest()
	{
		EngineHost.Boot(typeof(Program).Assembly);
		var model = new GameObject("Picker").AddComponent<DynamicCustomColorPickerModel>();
		ShapeColorInfo picked = null;
		model.Element = new ColorPickerRequest { SelectedColor = new ShapeColorInfo { baseColor = new Color(1f, 0f, 0f, 1f) }, ColorPicked = c => picked = c };

		model.PickColor(0.5f, 1f);
		Assert.Same(model.SelectedColor, picked);
		Assert.Equal(1f, picked.baseColor.r, 4);
		Assert.Equal(0.5f, picked.baseColor.g, 4);
		Assert.Equal(0.5f, picked.baseColor.b, 4);
		Assert.Null(model.WarningMessage);
	}
}
