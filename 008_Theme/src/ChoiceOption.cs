// A raw image's tint is a palette colour role: ChoiceOption names LANTARO.Theme.PaletteColorRole.
global using ChoiceOption = LANTARO.Theme.PaletteColorRole;
