/*
 * Declares the Professional administration manager, which adds only an empty constructor and so
 * takes all its behaviour from AdministrationManagerBase under the two manager interfaces.
 */
namespace Tallatix.BusinessComponents.Administration.Objects.Manager.Pro
{
    using Valvavel.Core.Persistence;
    using Tallatix.BusinessComponents.Administration.Objects;
    using Tallatix.BusinessComponents.Core.Objects;

    /// <summary>
    ///     Administration manager Professional
    /// </summary>
    public class AdministrationManagerPro : AdministrationManagerBase, IAdministrationManager, IBusinessObjectManager
    {
        public AdministrationManagerPro()
        {
        }
    }
}
