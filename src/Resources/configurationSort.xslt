<?xml version="1.0" encoding="us-ascii"?>
<!-- The children of /libraryContent/co_nodes: the cluster and version nodes as they stand, then the appliances
     (co_node) sorted by @hostname; the output root's content replaces the co_nodes node's content. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="xml" omit-xml-declaration="yes"/>
  <xsl:template match="/">
    <co_nodes>
      <xsl:copy-of select="/libraryContent/co_nodes/node()[not(self::co_node)]"/>
      <xsl:for-each select="/libraryContent/co_nodes/co_node">
        <xsl:sort select="@hostname"/>
        <xsl:copy-of select="."/>
      </xsl:for-each>
    </co_nodes>
  </xsl:template>
</xsl:stylesheet>
