/*
 * Extension methods that expand every node of a WPF TreeView, or select a given data item in it,
 * by walking the item containers level by level. Each level's TreeViewItem is looked up through
 * its parent's ItemContainerGenerator. Where a child level's containers are not generated yet, a
 * StatusChanged handler is subscribed that resumes the walk once generation completes and then
 * removes itself. Part of the work can therefore finish after the public call has returned.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Runtime.CompilerServices;

namespace CommonControls.TreeViewHelper
{
	public static class TreeViewHelper
	{


		private static void ExpandRecursively(ItemsControl root) {



			foreach (var current in root.Items) {





				TreeViewItem currentContainer = root.ItemContainerGenerator.ContainerFromItem(current) as TreeViewItem;





				// ContainerFromItem gives null when the item has no generated container, so that
				// branch is skipped.
				if (currentContainer == null) {

					continue;

				}

				if (currentContainer.Items.Count <= 0) {

					continue;

				}




				// Expanding the node is what lets its child level generate containers.
				currentContainer.IsExpanded = true;



				if (currentContainer.ItemContainerGenerator.Status == GeneratorStatus.ContainersGenerated) {

					ExpandRecursively(currentContainer);

					continue;

				}

				// Declared before assignment so the delegate can refer to itself when
				// unsubscribing.
				EventHandler eh = null;

				eh = delegate(object sender, EventArgs e) {


					if (currentContainer.ItemContainerGenerator.Status == GeneratorStatus.ContainersGenerated) {

						ExpandRecursively(currentContainer);

						currentContainer.ItemContainerGenerator.StatusChanged -= eh;

					}

				};


				currentContainer.ItemContainerGenerator.StatusChanged += eh;



			}

		}



		[MethodImpl(MethodImplOptions.NoInlining)]



		public static void ExpandAll(this TreeView treeView) {




			ExpandRecursively(treeView);



		}



		[MethodImpl(MethodImplOptions.NoInlining)]



		private static bool SelectRecursively(ItemsControl root, object itemToSelect) {




			bool succeeded = false;



			foreach (var current in root.Items) {




				// The match uses == on object, which compares references unless the item type's
				// overload applies.
				if (current == itemToSelect) {

					TreeViewItem currentContainer = root.ItemContainerGenerator.ContainerFromItem(current) as TreeViewItem;

					if (currentContainer != null) {

						currentContainer.IsSelected = true;

						currentContainer.BringIntoView();

						currentContainer.Focus();

						return true;

					}

				}       





			}



			// A second pass descends only after every direct child has been checked, so shallower
			// matches win.
			foreach (var current in root.Items) {




				TreeViewItem currentContainer = root.ItemContainerGenerator.ContainerFromItem(current) as TreeViewItem;





				if (currentContainer == null) {

					continue;

				}

				if (currentContainer.Items.Count <= 0) {

					continue;

				}




				bool isExpanded = currentContainer.IsExpanded;

				currentContainer.IsExpanded = true;



				// if the ItemsPresenter hasn't been created yet, we must keep processing until it is available ...



				if (currentContainer.ItemContainerGenerator.Status != GeneratorStatus.ContainersGenerated) {

					EventHandler eh = default(EventHandler);

					Action act = delegate() {

						if (currentContainer.ItemContainerGenerator.Status != GeneratorStatus.ContainersGenerated) {

							return;

						}

						// On the deferred path a miss collapses the node rather than restoring its
						// earlier state.
						if (!SelectRecursively(currentContainer, itemToSelect)) {

							currentContainer.IsExpanded = false;

						}

						currentContainer.ItemContainerGenerator.StatusChanged -= eh;



					};

					eh = delegate(object sender, EventArgs e) {

						act();

					};



					currentContainer.ItemContainerGenerator.StatusChanged += eh;



					continue;

				}





				bool found = SelectRecursively(currentContainer, itemToSelect);



				if (found) {

					succeeded = true;

					break;

				} else {

					// The node's original expansion is restored when the item is not found beneath
					// it.
					currentContainer.IsExpanded = isExpanded;

				}



			}



			// This is true only for a match found synchronously. A match found later by a deferred
			// handler is not reflected here.
			return succeeded;



		}



		[MethodImpl(MethodImplOptions.NoInlining)]



		public static void SelectItem(this TreeView treeView, object item) {




			SelectRecursively(treeView, item);



		}



	}



}
