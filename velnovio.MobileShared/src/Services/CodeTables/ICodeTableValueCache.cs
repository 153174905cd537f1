/*
 * Declares an awaitable read of code-table values for each CodeTableTypeEnum and a synchronous
 * ExpireAll that takes no arguments.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using velnovio.Infrastructure.Common.Standard.Dtos.Returns;
using velnovio.Infrastructure.Common.Standard.Enums;

namespace velnovio.MobileShared.Services.CodeTables
{
    public interface ICodeTableValueCache
    {
        #region Public Methods and Operators

        Task<IList<CodeTableValueDto>> GetCodeTableValues(CodeTableTypeEnum codeTableType);

        void ExpireAll();

        #endregion
    }
}
