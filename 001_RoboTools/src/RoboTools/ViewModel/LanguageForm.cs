// Controller.PicksAndModes.cs reads the Lang resources under this name.
global using LanguageForm = RoboTools.Languages.Lang;
