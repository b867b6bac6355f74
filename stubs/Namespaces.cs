// Stand-in for the engine's and the platform's namespaces that the scene's files name and use nothing from.
namespace Varwin.Data.ServerData { }
namespace Varwin.Models.Data { }
namespace Varwin.Models.Convertation { }
namespace Varwin.PUN { }
namespace Varwin.WWW { }
namespace Varwin.Core.Animation { }
namespace Varwin.ECS.Components { }
namespace Varwin.Markup { }
namespace Varwin.PlatformAdapter { }
namespace Varwin.UI.Runtime { }
namespace Varwin.PLATFORM { }
namespace Varwin.Registry { }
namespace Varwin.Log { }
namespace Varwin.PublicSDK { }
namespace Varwin.Core.Behaviours.ConstructorLib.DialogWindow { }
namespace Varwin.Core.Behaviours.ModelBehaviours.Logic { }
namespace Varwin.Data { }
namespace UnityEngine.SceneManagement { }
namespace UnityEngine.Playables { }
namespace UnityEngine.Events { }
namespace TMPro { }

namespace Varwin.Models.Vari.Objects
{
    public class Object { }
}
