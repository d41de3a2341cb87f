/*
 * Base view model for antivirus tree nodes that works out which device-configuration assignment
 * and policy apply to a node and keeps that answer current. InitPolicy subscribes to the shared
 * policy and assignment collections. It then asks PolicyAssignmentHelper for the node's assignment
 * and whether it is the node's own, and looks up the matching policy by I3D. A change in either
 * collection re-runs that lookup while nothing is resolved, or clears both values once the
 * resolved items are gone. GetAssignmentsRecursive walks the subtree and gathers the assignments
 * marked as each node's own.
 */
using Caliburn.Micro;
using DocuBoard.WPF.Views.AntiVirManagment.ConfigurationPolicy;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;
using System.Collections.Generic;
using System.Linq;
using System;
using DocuBoard.WPF.Views.AntiVirManagment.Configuration;
namespace DocuBoard.WPF.Views.AntiVirManagment.TreeItems;

public abstract class AntiVirBaseTreeItemViewModel : TreeItemViewModel
{
    private AntivirusDeviceConfigurationAssignment _assignment;
    private AssetManagementAntivirusPolicy _policy;
    private bool _isOwnAssignment;

    private BindableCollection<AssetManagementAntivirusPolicy> _policies;
    private BindableCollection<AntivirusDeviceConfigurationAssignment> _policyAssignments;

    protected AntiVirBaseTreeItemViewModel(IEventAggregator eventAggregator) : base(eventAggregator)
    {
    }

    public AssetManagementAntivirusPolicy Policy
    {
        get => _policy;
        // Setting a policy also points the current assignment at it by copying its I3D. A null
        // policy leaves the assignment untouched.
        set
        {
            Set(ref _policy, value);
            if (Policy != null && Assignment != null)
            {
                Assignment.PolicyI3D = Policy.I3D;
            }
        }
    }

    public AntivirusDeviceConfigurationAssignment Assignment
    {
        get => _assignment;
        set => Set(ref _assignment, value);
    }

    public bool IsOwnAssignment
    {
        get => _isOwnAssignment;
        set => Set(ref _isOwnAssignment, value);
    }

    /// <summary>
    /// True when a policy is resolved through an assignment that the helper did not mark as the
    /// node's own. It raises no notification by itself, so InitPolicy raises it explicitly.
    /// </summary>
    public bool HasInheritedAssignment => !IsOwnAssignment && Policy != null;

    protected void InitPolicy(BindableCollection<AssetManagementAntivirusPolicy> policies = null, BindableCollection<AntivirusDeviceConfigurationAssignment> policyAssignments = null)
    {
        // Both collections are required; if either is missing, the node keeps its earlier
        // subscriptions and values.
        if (policyAssignments == null || policies == null)
        {
            return;
        }

        // Unhooking first keeps a single handler per collection, even when
        // SomePolicyOrAssignmentChanged re-runs this method with the same collections.
        if (_policies != null)
        {
            _policies.CollectionChanged -= SomePolicyOrAssignmentChanged;
        }

        _policies = policies;
        _policies.CollectionChanged += SomePolicyOrAssignmentChanged;

        if (_policyAssignments != null)
        {
            _policyAssignments.CollectionChanged -= SomePolicyOrAssignmentChanged;
        }

        _policyAssignments = policyAssignments;
        _policyAssignments.CollectionChanged += SomePolicyOrAssignmentChanged;

        var (assignment, isOwnAssignment) = PolicyAssignmentHelper.GetPolicyAssignmentForTreeItem(policyAssignments.ToList(), this);

        // When no assignment applies, Policy, Assignment and IsOwnAssignment keep their earlier
        // values.
        if (assignment == null)
        {
            return;
        }

        var policy = policies.FirstOrDefault(x => x.I3D == assignment.PolicyI3D);

        // Assignment first: the Policy setter writes the policy into the stored assignment.
        Assignment = assignment;
        Policy = policy;
        // A null answer from the helper counts as not owned.
        IsOwnAssignment = isOwnAssignment ?? false;

        NotifyOfPropertyChange(() => HasInheritedAssignment);
    }

    private void SomePolicyOrAssignmentChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
    {
        if (Policy == null || Assignment == null)
        {
            InitPolicy(_policies, _policyAssignments);
            return;
        }

        // Removing either resolved item clears both. Policy is cleared first, and because the
        // setter skips the write-back for null, the removed assignment is not changed.
        if (!_policies.Contains(Policy) || !_policyAssignments.Contains(Assignment))
        {
            Policy = null;
            Assignment = null;
        }
    }

    public IEnumerable<AntivirusDeviceConfigurationAssignment> GetAssignmentsRecursive()
    {
        if (IsOwnAssignment && Assignment != null)
        {
            yield return Assignment;
        }

        foreach (AntiVirBaseTreeItemViewModel child in Children)
        {
            var childElements = child.GetAssignmentsRecursive();
            foreach (var elem in childElements)
            {
                yield return elem;
            }
        }
    }
}
