// CollectionItem, ObjectRecord and EHMBLNLEMLJ are one item of a collection: the other two
// names are CollectionItem.
global using ObjectRecord = CollectionItem;
global using EHMBLNLEMLJ = CollectionItem;
