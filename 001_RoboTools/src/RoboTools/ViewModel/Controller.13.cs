using GraitecInfo;
using Graitec.CommunicationServices.Client;
using Graitec.CommunicationServices;
using RoboTools.Model;
using RoboTools.Classes;
using RoboTools.Workers;
using RoboTools.Languages;
using RoboTools.API;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;


namespace RoboTools.ViewModel
{
	public partial class Controller : ObservableObject
	{
	}
}
