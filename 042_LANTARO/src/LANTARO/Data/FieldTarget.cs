// The step buttons of an int input field name their model FieldTarget.
global using FieldTarget = LANTARO.Data.DynamicIntInputFieldModel;
