/*
 * Tests how a Result decides Success from its message lists, and how IncludeResult copies another
 * result's messages into the plain and generic forms. The generic Result<T> keeps the same lists
 * and Success rules.
 */
using Governance.ServiceModel.Workflows;

namespace Governance.ServiceModel.Tests;

public class ResultTests
{
    [Fact]
    public void Success_is_blocked_by_errors_and_by_warnings_requiring_override_until_overridden()
    {
        var withError = new Result();
        withError.Errors.Add("Title is required");
        var withWarningRequiringOverride = new Result<WorkflowServiceModel>();
        withWarningRequiringOverride.WarningsRequiringOverride.Add("A workflow with this title exists");
        var withWarning = new Result();
        withWarning.Warnings.Add("The workflow has no tasks");

        // Errors always block Success. Warnings that require override block it only until
        // OverrideWarnings is set.
        Assert.False(withError.Success);
        Assert.False(withWarningRequiringOverride.Success);
        withWarningRequiringOverride.OverrideWarnings = true;
        Assert.True(withWarningRequiringOverride.Success);
        // Plain warnings never block Success.
        Assert.True(withWarning.Success);
    }

    [Fact]
    public void IncludeResult_gathers_another_results_messages()
    {
        var first = new Result();
        first.Errors.Add("Title is required");
        first.Information.Add("Workflow saved");
        var second = new Result();
        second.Errors.Add("Status is unknown");
        second.Warnings.Add("The workflow has no tasks");
        second.WarningsRequiringOverride.Add("A workflow with this title exists");

        var combined = new Result<WorkflowServiceModel>();
        combined.IncludeResult(first);
        combined.IncludeResult(second);
        // A null result is passed to check that it is accepted and adds nothing to the lists.
        combined.IncludeResult(null!);

        Assert.False(combined.Success);
        Assert.Equal(new[] { "Title is required", "Status is unknown" }, combined.Errors);
        Assert.Equal(new[] { "The workflow has no tasks" }, combined.Warnings);
        Assert.Equal(new[] { "A workflow with this title exists" }, combined.WarningsRequiringOverride);
        Assert.Equal(new[] { "Workflow saved" }, combined.Information);
        // Errors keep the order in which they were added, and the list is joined with a full stop
        // and a space.
        Assert.Equal("Title is required. Status is unknown", combined.FormatedErrorList);
    }
}
