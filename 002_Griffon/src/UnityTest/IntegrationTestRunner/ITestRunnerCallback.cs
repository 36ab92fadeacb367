using System.Collections.Generic;

namespace UnityTest.IntegrationTestRunner {
    /// <summary>
    /// Implement this interface if you want to implement your own type of integration test runner.
    /// For example - to have different IntegrationTestsRunnerGUI
    /// </summary>
    /// <remarks>When implementing interface remember that methods will not be called from main thread.
    /// Use <see cref="RuntimeTestRunner"/> as an example and SynchronisationContext.
    /// </remarks>
    public interface ITestRunnerCallback {
        /// <summary>
        /// Because calls arrive off the main thread, any Unity API use must be passed back to the
        /// main thread.
        /// </summary>
        void RunStarted(string platform, List<TestResult> testsToRun);
        void RunFinished(List<TestResult> testResults);

        void TestStarted(TestResult test);
        void TestFinished(TestResult test);

        /// <summary>
        /// testsNotRun holds the results that never started because the run stopped early.
        /// </summary>
        void TestRunInterrupted(List<TestResult> testsNotRun);
    }
}
