<?xml version="1.0" encoding="us-ascii"?>
<!-- The HTML view: a section for each node of $XPath (a node-set of the library the form holds).
     showDisabled='false' leaves out what has @enabled='false'; showDetails='false' leaves out descriptions and ids. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="html" indent="yes" encoding="utf-8"/>

  <xsl:param name="XPath" select="/.."/>
  <xsl:param name="Tag" select="''"/>
  <xsl:param name="Id" select="''"/>
  <xsl:param name="Title" select="''"/>
  <xsl:param name="showDetails" select="'true'"/>
  <xsl:param name="showDisabled" select="'true'"/>

  <xsl:variable name="upper" select="'ABCDEFGHIJKLMNOPQRSTUVWXYZ'"/>
  <xsl:variable name="lower" select="'abcdefghijklmnopqrstuvwxyz'"/>

  <xsl:template match="/">
    <html>
      <head>
        <title><xsl:value-of select="$Title"/></title>
        <style>
          body { font-family: sans-serif; font-size: 10pt; }
          div.section { border-left: 3px solid #9ab; margin: 6px 0 6px 8px; padding-left: 8px; }
          table { border-collapse: collapse; margin: 4px 0; }
          th, td { border: 1px solid #ccc; padding: 2px 6px; text-align: left; vertical-align: top; }
          th { background: #eef; }
          .disabled { color: gray; }
          .id, .description { color: #555; font-style: italic; }
        </style>
      </head>
      <body>
        <xsl:apply-templates select="$XPath" mode="section"/>
      </body>
    </html>
  </xsl:template>

  <!-- names of handshake ids (the handshake holds them in lower case) -->
  <xsl:template name="handshakeName">
    <xsl:param name="id"/>
    <xsl:variable name="lid" select="translate($id, $upper, $lower)"/>
    <xsl:variable name="entry" select="/libraryContent/handshake//*[id = $lid]"/>
    <xsl:choose>
      <xsl:when test="$entry"><xsl:value-of select="$entry[1]/name"/></xsl:when>
      <xsl:otherwise><xsl:value-of select="$id"/></xsl:otherwise>
    </xsl:choose>
  </xsl:template>

  <xsl:template name="heading">
    <xsl:param name="kind"/>
    <xsl:param name="name" select="@name"/>
    <h3>
      <xsl:if test="@enabled = 'false'"><xsl:attribute name="class">disabled</xsl:attribute></xsl:if>
      <xsl:value-of select="$kind"/>: <xsl:value-of select="$name"/>
      <xsl:if test="@enabled = 'false'"> (disabled)</xsl:if>
      <xsl:if test="$showDetails != 'false' and @id"> <span class="id"> [<xsl:value-of select="@id"/>]</span></xsl:if>
    </h3>
    <xsl:if test="$showDetails != 'false' and normalize-space(description)">
      <p class="description"><xsl:value-of select="description"/></p>
    </xsl:if>
  </xsl:template>

  <!-- rule sets, error handlers, log handlers -->
  <xsl:template match="ruleGroup | errorHandler | logHandler" mode="section">
    <xsl:if test="not($showDisabled = 'false' and @enabled = 'false')">
      <div class="section">
        <xsl:call-template name="heading">
          <xsl:with-param name="kind">
            <xsl:choose>
              <xsl:when test="self::errorHandler">Error Handler</xsl:when>
              <xsl:when test="self::logHandler">Log Handler</xsl:when>
              <xsl:otherwise>Rule Set</xsl:otherwise>
            </xsl:choose>
          </xsl:with-param>
        </xsl:call-template>
        <xsl:if test="condition">
          <p>Applies when: <xsl:apply-templates select="condition"/></p>
        </xsl:if>
        <xsl:if test="rules/rule[not($showDisabled = 'false' and @enabled = 'false')]">
          <table>
            <tr><th>Rule</th><th>Condition</th><th>Action</th><th>Settings</th><th>Events</th></tr>
            <xsl:apply-templates select="rules/rule[not($showDisabled = 'false' and @enabled = 'false')]" mode="row"/>
          </table>
        </xsl:if>
        <xsl:apply-templates select="ruleGroups/ruleGroup" mode="section"/>
      </div>
    </xsl:if>
  </xsl:template>

  <xsl:template match="rule" mode="section">
    <xsl:if test="not($showDisabled = 'false' and @enabled = 'false')">
      <div class="section">
        <xsl:call-template name="heading"><xsl:with-param name="kind">Rule</xsl:with-param></xsl:call-template>
        <table>
          <tr><th>Rule</th><th>Condition</th><th>Action</th><th>Settings</th><th>Events</th></tr>
          <xsl:apply-templates select="." mode="row"/>
        </table>
      </div>
    </xsl:if>
  </xsl:template>

  <xsl:template match="rule" mode="row">
    <tr>
      <xsl:if test="@enabled = 'false'"><xsl:attribute name="class">disabled</xsl:attribute></xsl:if>
      <td>
        <xsl:value-of select="@name"/>
        <xsl:if test="@enabled = 'false'"> (disabled)</xsl:if>
        <xsl:if test="$showDetails != 'false' and @id"> <span class="id"> [<xsl:value-of select="@id"/>]</span></xsl:if>
        <xsl:if test="$showDetails != 'false' and normalize-space(description)"><br/><span class="description"><xsl:value-of select="description"/></span></xsl:if>
      </td>
      <td><xsl:apply-templates select="condition"/></td>
      <td>
        <xsl:call-template name="handshakeName"><xsl:with-param name="id" select="actionContainer/@actionId"/></xsl:call-template>
      </td>
      <td><xsl:apply-templates select="actionContainer/@configurationId"/></td>
      <td>
        <xsl:for-each select="immediateActionContainers/*">
          <xsl:call-template name="handshakeName"><xsl:with-param name="id" select="@actionId"/></xsl:call-template>
          <xsl:if test="@propertyId"> <xsl:value-of select="@propertyId"/></xsl:if>
          <xsl:apply-templates select="@configurationId"/>
          <br/>
        </xsl:for-each>
      </td>
    </tr>
  </xsl:template>

  <xsl:template match="@configurationId">
    <xsl:variable name="configuration" select="/libraryContent/configurations/configuration[@id = current()]"/>
    <xsl:choose>
      <xsl:when test="$configuration"><xsl:value-of select="$configuration/@name"/></xsl:when>
      <xsl:otherwise><xsl:value-of select="."/></xsl:otherwise>
    </xsl:choose>
  </xsl:template>

  <!-- a condition as property operator value, lists by name -->
  <xsl:template match="condition">
    <xsl:choose>
      <xsl:when test="@always = 'true'">Always</xsl:when>
      <xsl:when test="not(expressions/conditionExpression)">Never</xsl:when>
      <xsl:otherwise>
        <xsl:for-each select="expressions/conditionExpression">
          <xsl:if test="position() > 1"><br/></xsl:if>
          <xsl:if test="@prefix"><xsl:value-of select="@prefix"/><xsl:text> </xsl:text></xsl:if>
          <xsl:value-of select="substring('((((((((((', 1, @openingBracketCount)"/>
          <xsl:value-of select="propertyInstance/@propertyId"/>
          <xsl:text> </xsl:text>
          <xsl:call-template name="handshakeName"><xsl:with-param name="id" select="@operatorId"/></xsl:call-template>
          <xsl:text> </xsl:text>
          <xsl:apply-templates select="parameter/value"/>
          <xsl:value-of select="substring('))))))))))', 1, @closingBracketCount)"/>
        </xsl:for-each>
      </xsl:otherwise>
    </xsl:choose>
  </xsl:template>

  <xsl:template match="value">
    <xsl:choose>
      <xsl:when test=".//listValue">
        <xsl:for-each select=".//listValue">
          <xsl:variable name="list" select="/libraryContent/lists/entry/list[@id = current()/@id]"/>
          <xsl:choose>
            <xsl:when test="$list"><xsl:value-of select="$list/@name"/></xsl:when>
            <xsl:otherwise><xsl:value-of select="@id"/></xsl:otherwise>
          </xsl:choose>
        </xsl:for-each>
      </xsl:when>
      <xsl:when test=".//propertyInstance"><xsl:value-of select=".//propertyInstance/@propertyId"/></xsl:when>
      <xsl:when test=".//@value"><xsl:value-of select=".//@value"/></xsl:when>
      <xsl:otherwise><xsl:value-of select="normalize-space(.)"/></xsl:otherwise>
    </xsl:choose>
  </xsl:template>

  <xsl:template match="userDefinedProperty" mode="section">
    <div class="section">
      <xsl:call-template name="heading"><xsl:with-param name="kind">User Defined Property</xsl:with-param></xsl:call-template>
      <xsl:call-template name="attributes"/>
    </div>
  </xsl:template>

  <xsl:template match="list" mode="section">
    <xsl:if test="not($showDisabled = 'false' and @enabled = 'false')">
      <div class="section">
        <xsl:call-template name="heading"><xsl:with-param name="kind">List</xsl:with-param></xsl:call-template>
        <p>Type: <xsl:call-template name="handshakeName"><xsl:with-param name="id" select="@typeId"/></xsl:call-template></p>
        <table>
          <tr><th>Entry</th><xsl:if test="$showDetails != 'false'"><th>Description</th></xsl:if></tr>
          <xsl:for-each select="content/listEntry">
            <tr>
              <td><xsl:value-of select="entry"/></td>
              <xsl:if test="$showDetails != 'false'"><td><xsl:value-of select="description"/></td></xsl:if>
            </tr>
          </xsl:for-each>
        </table>
      </div>
    </xsl:if>
  </xsl:template>

  <!-- settings, appliance and cluster configurations: what they are for and their key/value table -->
  <xsl:template match="configuration | globalConfiguration | clusterConfiguration" mode="section">
    <div class="section">
      <xsl:call-template name="heading"><xsl:with-param name="kind">Settings</xsl:with-param></xsl:call-template>
      <xsl:if test="@targetId">
        <p>For: <xsl:call-template name="handshakeName"><xsl:with-param name="id" select="@targetId"/></xsl:call-template></p>
      </xsl:if>
      <table>
        <tr><th>Key</th><th>Value</th></tr>
        <xsl:for-each select="configurationProperties/configurationProperty">
          <tr>
            <td><xsl:value-of select="@key"/></td>
            <td>
              <xsl:value-of select="@value"/>
              <xsl:if test="normalize-space(text())"><pre><xsl:value-of select="text()"/></pre></xsl:if>
              <xsl:apply-templates select="inlineList/list" mode="section"/>
            </td>
          </tr>
        </xsl:for-each>
      </table>
    </div>
  </xsl:template>

  <xsl:template match="co_node" mode="section">
    <div class="section">
      <xsl:call-template name="heading">
        <xsl:with-param name="kind">Appliance</xsl:with-param>
        <xsl:with-param name="name" select="@hostname"/>
      </xsl:call-template>
      <xsl:apply-templates select="globalConfiguration" mode="section"/>
      <xsl:if test="sysFile">
        <p>Files: <xsl:for-each select="sysFile"><xsl:value-of select="@name"/><xsl:text> </xsl:text></xsl:for-each></p>
      </xsl:if>
    </div>
  </xsl:template>

  <xsl:template match="cm_cluster_global" mode="section">
    <div class="section">
      <h3>Cluster</h3>
      <xsl:apply-templates select="clusterConfiguration" mode="section"/>
    </div>
  </xsl:template>

  <xsl:template match="admin" mode="section">
    <div class="section">
      <xsl:call-template name="heading">
        <xsl:with-param name="kind">Administrator</xsl:with-param>
        <xsl:with-param name="name" select="login"/>
      </xsl:call-template>
      <xsl:call-template name="children"/>
    </div>
  </xsl:template>

  <xsl:template match="adminRole" mode="section">
    <div class="section">
      <xsl:call-template name="heading">
        <xsl:with-param name="kind">Role</xsl:with-param>
        <xsl:with-param name="name" select="name"/>
      </xsl:call-template>
      <xsl:call-template name="children"/>
    </div>
  </xsl:template>

  <!-- anything else, shown plainly: its name, attributes and children -->
  <xsl:template match="*" mode="section">
    <xsl:if test="not($showDisabled = 'false' and @enabled = 'false')">
      <div class="section">
        <h4>
          <xsl:value-of select="name()"/>
          <xsl:if test="@name">: <xsl:value-of select="@name"/></xsl:if>
        </h4>
        <xsl:call-template name="attributes"/>
        <xsl:apply-templates select="*[* or @*]" mode="section"/>
        <xsl:call-template name="children"/>
      </div>
    </xsl:if>
  </xsl:template>

  <xsl:template name="attributes">
    <xsl:variable name="shown" select="@*[$showDetails != 'false' or (local-name() != 'id' and local-name() != 'description')]"/>
    <xsl:if test="$shown">
      <table>
        <xsl:for-each select="$shown">
          <tr><th><xsl:value-of select="name()"/></th><td><xsl:value-of select="."/></td></tr>
        </xsl:for-each>
      </table>
    </xsl:if>
  </xsl:template>

  <!-- the text-only children as name: value -->
  <xsl:template name="children">
    <xsl:variable name="leaves" select="*[not(* or @*) and normalize-space(.) and ($showDetails != 'false' or local-name() != 'description')]"/>
    <xsl:if test="$leaves">
      <table>
        <xsl:for-each select="$leaves">
          <tr><th><xsl:value-of select="name()"/></th><td><xsl:value-of select="."/></td></tr>
        </xsl:for-each>
      </table>
    </xsl:if>
  </xsl:template>
</xsl:stylesheet>
