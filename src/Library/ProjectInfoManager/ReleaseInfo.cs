namespace ProjectInfoManager
{
    /// <summary>
    /// What a release sets: LinkID is added to the home page link when it is not empty.
    /// </summary>
    public static class ReleaseInfo
    {
        public static string LinkID = "";
    }
}

// Namespaces the windows import and use nothing from.
namespace UserSettingInfoManager { }
namespace FaceManager.Component { }
namespace FaceManager.ImageInfo { }
namespace PublicUntility.ControlColor { }
