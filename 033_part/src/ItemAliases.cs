// CollectionItem and ObjectRecord are one item of a collection: ObjectRecord names
// CollectionItem.
global using ObjectRecord = CollectionItem;
