/*
 * Wraps a help desk Solution object as an application entity whose editor is a solution detail
 * window opened with the entity's change type.
 */
using BrariVan.Core.BOM.HelpDesk;
using BrariVan.Application.Framework.AOM;
using BrariVan.Framework.ErrorHandling;

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
    internal class SolutionEntity : ApplicationEntity
    {
        protected override IEditor CreateEditorCore()
        {
            // The cast cannot fail here because the constructor already rejected any object that
            // is not a Solution.
            Solution solution = (Solution)BomObject;
            IEditor editor = new SolutionDetailWindow(solution, this.ChangeType);

            return editor;
        }

        public SolutionEntity(object bomObject, EditableObjectChangeType changeType)
            : base(bomObject, changeType)
        {
            if (!(bomObject is Solution))
            {
                throw new ApplicationErrorException(ErrorCode.InvalidArgumentType, typeof(Solution).Name, bomObject.GetType().Name);
            }
        }
    }
}
