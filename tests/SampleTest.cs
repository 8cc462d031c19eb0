using System;
using System.IO;
using Example;
using Tallatix.BusinessComponents.Administration.Objects.Manager.Pro;
using Tallatix.BusinessComponents.Core.Objects;
using Xunit;

// The session, the persistence and the host state are static, as in the host application.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// Starts each test as the example does, on a new data folder with the sample: companies 1 to 3
    /// (3 deleted; user 1 may open 1 and 3), groups 1 Verwaltung, 2 Buchhaltung below 1, 3 Lohn below 2,
    /// 4 Vertrieb; employees 1 to 4 in groups 1 to 4, 5 (left last year) in 3, 6 (starts next year) in 2;
    /// user 5 is assigned group 2 and employee 4.
    /// </summary>
    public abstract class SampleTest : IDisposable
    {
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "bc-test-" + Guid.NewGuid().ToString("N"));

        protected SampleTest(int companyId = 1, int userId = 1)
        {
            Session = Host.Start(_folder, companyId, new User(userId, "user" + userId));
        }

        protected SessionInstance Session { get; private set; }

        protected CompanyManagerPro CompanyManager
        {
            get { return Session.GetManager<CompanyManagerPro>(); }
        }

        public void Dispose()
        {
            Directory.Delete(_folder, true);
        }
    }
}
