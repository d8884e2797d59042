// Stand-in for the WPF part of Caliburn.Micro (not available here): shows the view of a view model,
// found by Caliburn's naming rule, X.ViewModels.NameViewModel -> X.Views.NameView.
using System;
using System.Windows;

namespace Caliburn.Micro
{
    public interface IWindowManager
    {
        void ShowWindow(object rootModel);
    }

    public class WindowManager : IWindowManager
    {
        public void ShowWindow(object rootModel)
        {
            Type typeModel = rootModel.GetType();
            string strViewName = typeModel.FullName.Replace(".ViewModels.", ".Views.");
            strViewName = strViewName.Substring(0, strViewName.Length - "Model".Length);
            Window wndView = (Window)Activator.CreateInstance(typeModel.Assembly.GetType(strViewName, true));
            wndView.DataContext = rootModel;
            wndView.Show();
        }
    }
}
